/*
 * Builds a purchase entry command from note data, tax totals, and options for stock, cost and
 * finance. Product lines and payments are attached afterwards through the two add methods.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleCompra.Enums;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

public class InserirCompraCommand : BaseCompraCommand
{
    /// <summary>
    /// Starts Produtos and Pagamentos as empty lists, so the add methods can append without a null
    /// check.
    /// </summary>
    public InserirCompraCommand(Guid id, DateTime dataNota, DateTime dataEntrega, string numeroNota, string serie, 
        string chaveAcesso, Guid pessoaId, decimal totalProduto, decimal desconto, decimal totalIcms, 
        decimal totalIpi, decimal totalSt, decimal totalPis, decimal totalCofins, decimal totalFrete, bool freteIncluso,
        decimal totalOutros, decimal totalFcpSt, decimal totalCompra, decimal totalPago, bool atualizaEstoque,
        EOpcaoAtualizarCusto atualizarCusto, bool financeiroLancado)
    {
        Id = id;
        DataNota = dataNota;
        DataEntrega = dataEntrega;
        NumeroNota = numeroNota;
        Serie = serie;
        ChaveAcesso = chaveAcesso;
        PessoaId = pessoaId;
        TotalProduto = totalProduto;
        Desconto = desconto;
        TotalIcms = totalIcms;
        TotalIpi = totalIpi;
        TotalSt = totalSt;
        TotalPis = totalPis;
        TotalCofins = totalCofins;
        TotalFrete = totalFrete;
        FreteIncluso = freteIncluso;
        TotalOutros = totalOutros;
        TotalFcpSt = totalFcpSt;
        TotalCompra = totalCompra;
        TotalPago = totalPago;
        AtualizaEstoque = atualizaEstoque;
        AtualizarCusto = atualizarCusto;
        FinanceiroLancado = financeiroLancado;
        Produtos = new List<CompraProdutoCommand>();
        Pagamentos = new List<BaseFinanceiroValorCommand>();
    }

    /// <summary>
    /// Appends rather than replaces: two calls with two lines each leave four. Duplicates are kept,
    /// and a null argument makes AddRange throw ArgumentNullException.
    /// </summary>
    public void AdicionarProdutos(List<CompraProdutoCommand> produtos)
    {
        Produtos.AddRange(produtos);
    }

    /// <summary>
    /// Works the same way as AdicionarProdutos: payments accumulate across calls, and a null list
    /// throws.
    /// </summary>
    public void AdicionarPagamentos(List<BaseFinanceiroValorCommand> pagamentos)
    {
        Pagamentos.AddRange(pagamentos);
    }
}
