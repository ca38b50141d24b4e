/*
 * Named product brand with a deletion flag that only Eliminar can set, and only to true. EhValido
 * runs ProdutoMarcaScope and stores the result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoMarca : Entity {
    protected ProdutoMarca() { }
    public ProdutoMarca(Guid id, string nomeMarca) {
        Id = id;
        NomeMarca = nomeMarca;
    }

    public string NomeMarca { get; private set; }
    public bool Eliminado { get; private set; }

    public void Eliminar() {
        Eliminado = true;
    }
    public virtual ICollection<Produto> Produtos { get; set; }
    public override bool EhValido() {
        var validation = new ProdutoMarcaScope();
        ValidationResult = validation.Validate(this);
        return ValidationResult.IsValid;
    }
}
