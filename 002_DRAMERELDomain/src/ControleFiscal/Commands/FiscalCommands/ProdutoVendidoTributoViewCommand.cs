/*
 * A row describing a sold product by its id, name, group name, tax classification, entry date,
 * quantity, price and total.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class ProdutoVendidoTributoViewCommand
{
    /// <summary>
    /// Protected and empty, so outside code builds rows only through the full constructor.
    /// </summary>
    protected ProdutoVendidoTributoViewCommand()
    {   
    }

    /// <summary>
    /// Total is stored as passed and not computed from the other values. Quantity 2 at price 5
    /// yields a total of 10 only if the caller passes 10.
    /// </summary>
    public ProdutoVendidoTributoViewCommand(Guid produtoId, string nomeProduto, string nomeGrupo, EFiscalTributo tributo, DateTime dataLancamento, decimal quantidade, decimal preco, decimal total)
    {
        ProdutoId = produtoId;
        NomeProduto = nomeProduto;
        NomeGrupo = nomeGrupo;
        Tributo = tributo;
        DataLancamento = dataLancamento;
        Quantidade = quantidade;
        Preco = preco;
        Total = total;
    }

    public Guid ProdutoId { get; private set; }
    public string NomeProduto { get; private set; }
    public string NomeGrupo { get; private set; }
    public EFiscalTributo Tributo { get; private set; }
    public DateTime DataLancamento { get; private set; }
    public decimal Quantidade { get; private set; }
    public decimal Preco { get; private set; }
    public decimal Total { get; private set; }
}
