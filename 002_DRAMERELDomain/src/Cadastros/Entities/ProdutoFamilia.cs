/*
 * Named product family with a deletion flag. EhValido runs ProdutoFamiliaScope and stores the
 * result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoFamilia : Entity {
    protected ProdutoFamilia() { }
    public ProdutoFamilia(Guid id, string nome) {
        Id = id;
        Nome = nome;
    }

    public string Nome { get; private set; }
    /// <summary>
    /// Unlike the name, the flag has a public setter, so code outside the class can clear it again
    /// after Eliminar.
    /// </summary>
    public bool Eliminado { get; set; }

    public virtual IEnumerable<Produto> Produtos { get; set; }
    public override bool EhValido() {
        var validation = new ProdutoFamiliaScope();
        ValidationResult = validation.Validate(this);
        return ValidationResult.IsValid;
    }

    public void Eliminar() {
        Eliminado = true;
    }
}
