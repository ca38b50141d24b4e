/*
 * Named product subgroup with a deletion flag set only by Eliminar, and with Produtos holding its
 * products. EhValido runs ProdutoSubgrupoScopes and stores the result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoSubgrupo : Entity {
    protected ProdutoSubgrupo() { }
    public ProdutoSubgrupo(Guid id, string nomeSubgrupo) {
        Id = id;
        NomeSubgrupo = nomeSubgrupo;
    }

    public string NomeSubgrupo { get; private set; }
    public bool Eliminado { get; private set; }
    public virtual ICollection<Produto> Produtos { get; set; }

    public void Eliminar() {
        Eliminado = true;
    }

    public override bool EhValido() {
        var validator = new ProdutoSubgrupoScopes();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
}
