/*
 * Reusable block of extra product text, identified by CodigoExtra, with a description, an
 * observation and five fixed text lines. Several products can point to the same block through
 * Produtos. All values are set once in the constructor, and the class never changes them. EhValido
 * stores the ProdutoInformacaoExtraScope result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoInformacaoExtra : Entity
{
    protected ProdutoInformacaoExtra() { }
    public ProdutoInformacaoExtra(
        Guid id,
        int codigoExtra,
        string descricao,
        string observacao,
        string linha1,
        string linha2,
        string linha3,
        string linha4,
        string linha5)
    {
        Id = id;
        CodigoExtra = codigoExtra;
        Descricao = descricao;
        Observacao = observacao;
        // There are exactly five separate line fields, so more lines would need new properties.
        Linha1 = linha1;
        Linha2 = linha2;
        Linha3 = linha3;
        Linha4 = linha4;
        Linha5 = linha5;
    }

    public int CodigoExtra { get; private set; }
    public string Descricao { get; private set; }
    public string Observacao { get; private set; }
    public string Linha1 { get; private set; }
    public string Linha2 { get; private set; }
    public string Linha3 { get; private set; }
    public string Linha4 { get; private set; }
    public string Linha5 { get; private set; }

    public virtual ICollection<Produto> Produtos { get; set; }

    public override bool EhValido()
    {
        var validator = new ProdutoInformacaoExtraScope();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
}
