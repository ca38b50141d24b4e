/*
 * Batch of a product with a number, an expiry date and an archive flag. The number and date can be
 * replaced later, while archiving only goes one way, through Arquivar. EhValido always returns
 * true and leaves ValidationResult untouched. The class has no parameterless constructor.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoLote : Entity
{
    public ProdutoLote(
        Guid id,
        Guid produtoId,
        string numeroLote,
        DateTime dataVencimento,
        bool arquivado)
    {
        Id = id;
        ProdutoId = produtoId;
        NumeroLote = numeroLote;
        DataVencimento = dataVencimento;
        Arquivado = arquivado;
    }

    public Guid ProdutoId { get; private set; }
    public string NumeroLote { get; private set; }
    public DateTime DataVencimento { get; private set; }
    public bool Arquivado { get; private set; }

    public void Arquivar()
    {
        Arquivado = true;
    }

    public virtual Produto Produto { get; set; }

    public override bool EhValido()
    {
        return true;
    }

    public void AtualizarNumeroLote(string numeroLote)
    {
        NumeroLote = numeroLote;
    }

    public void AtualizarDataVencimento(DateTime dataVencimento)
    {
        DataVencimento = dataVencimento;
    }
}
