/*
 * Carries one purchased product line: its quantities, prices, unit and cfop, along with bases,
 * rates and totals for each tax group. All 36 constructor arguments are stored as given and are
 * read-only afterwards; only the lot and price-table lists can be set later.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

public class CompraProdutoCommand
{
    /// <summary>
    /// Arguments are positional, and their order differs from the order in which the properties are
    /// declared. quantidadeComercial, precoComercial and unidadeComercial come last, after
    /// totalFcpSt, so callers must follow this signature.
    /// </summary>
    public CompraProdutoCommand(Guid produtoId, Guid fiscalNaturezaId, decimal quantidade, decimal preco,
        decimal totalProduto, decimal totalDesconto, decimal totalOutros, decimal totalFrete, decimal baseIcms,
        decimal reducaoIcms, decimal aliquotaIcms, decimal totalIcms, string cstIpi, decimal baseIpi, decimal aliquotaIpi,
        decimal totalIpi, decimal mvaSt, decimal baseIcmsSt, decimal reducaoIcmsSt, decimal aliquotaIcmsSt,
        decimal totalIcmsSt, string cstPisCofins, decimal basePisCofins, decimal aliquotaPis, decimal totalPis,
        decimal aliquotaCofins, decimal totalCofins, string unidade, string cfop, string cstIcms, decimal fracaoVenda,
        decimal precoCustoMedio, decimal totalFcpSt, decimal quantidadeComercial, decimal precoComercial,
        string unidadeComercial)
    {
        // Each value is copied unchanged; no total is recomputed from its base and rate, so the
        // caller's figures are what the command carries.
        ProdutoId = produtoId;
        FiscalNaturezaId = fiscalNaturezaId;
        Quantidade = quantidade;
        Preco = preco;
        TotalProduto = totalProduto;
        TotalDesconto = totalDesconto;
        TotalOutros = totalOutros;
        TotalFrete = totalFrete;
        BaseIcms = baseIcms;
        ReducaoIcms = reducaoIcms;
        AliquotaIcms = aliquotaIcms;
        TotalIcms = totalIcms;
        // The cst, unidade and cfop values are plain strings, so any format check happens
        // elsewhere.
        CstIpi = cstIpi;
        BaseIpi = baseIpi;
        AliquotaIpi = aliquotaIpi;
        TotalIpi = totalIpi;
        MvaSt = mvaSt;
        BaseIcmsSt = baseIcmsSt;
        ReducaoIcmsSt = reducaoIcmsSt;
        AliquotaIcmsSt = aliquotaIcmsSt;
        TotalIcmsSt = totalIcmsSt;
        CstPisCofins = cstPisCofins;
        BasePisCofins = basePisCofins;
        AliquotaPis = aliquotaPis;
        TotalPis = totalPis;
        AliquotaCofins = aliquotaCofins;
        TotalCofins = totalCofins;
        Unidade = unidade;
        Cfop = cfop;
        CstIcms = cstIcms;
        FracaoVenda = fracaoVenda;
        PrecoCustoMedio = precoCustoMedio;
        TotalFcpSt = totalFcpSt;
        QuantidadeComercial = quantidadeComercial;
        PrecoComercial = precoComercial;
        UnidadeComercial = unidadeComercial;
    }

    /// <summary>
    /// The private setters keep every scalar fixed after construction.
    /// </summary>
    public Guid ProdutoId { get; private set; }
    public Guid FiscalNaturezaId { get; private set; }
    public decimal Quantidade { get; private set; }
    public decimal QuantidadeComercial { get; private set; }
    public decimal Preco { get; private set; }
    public decimal PrecoComercial { get; private set; }
    public decimal TotalProduto { get; private set; }
    public decimal TotalDesconto { get; private set; }
    public decimal TotalOutros { get; private set; }
    public decimal TotalFrete { get; private set; }
    public decimal BaseIcms { get; private set; }
    public decimal ReducaoIcms { get; private set; }
    public decimal AliquotaIcms { get; private set; }
    public decimal TotalIcms { get; private set; }
    public string CstIpi { get; private set; }
    public decimal BaseIpi { get; private set; }
    public decimal AliquotaIpi { get; private set; }
    public decimal TotalIpi { get; private set; }
    public decimal MvaSt { get; private set; }
    public decimal BaseIcmsSt { get; private set; }
    public decimal ReducaoIcmsSt { get; private set; }
    public decimal AliquotaIcmsSt { get; private set; }
    public decimal TotalIcmsSt { get; private set; }
    public string CstPisCofins { get; private set; }
    public decimal BasePisCofins { get; private set; }
    public decimal AliquotaPis { get; private set; }
    public decimal TotalPis { get; private set; }
    public decimal AliquotaCofins { get; private set; }
    public decimal TotalCofins { get; private set; }
    public string Unidade { get; private set; }
    public string UnidadeComercial { get; private set; }
    public string Cfop { get; private set; }
    public string CstIcms { get; private set; }
    public decimal FracaoVenda { get; private set; }
    public decimal PrecoCustoMedio { get; private set; }
    public decimal TotalFcpSt { get; private set; }

    /// <summary>
    /// The constructor does not set Lotes, so it stays null until assigned.
    /// </summary>
    public List<InserirProdutoLoteCommand> Lotes { get; set; }
    /// <summary>
    /// The constructor does not set TabelaPreco either, so it is null until assigned.
    /// </summary>
    public List<ProdutoTabelaPrecoValorCommand> TabelaPreco { get; set; }
}
