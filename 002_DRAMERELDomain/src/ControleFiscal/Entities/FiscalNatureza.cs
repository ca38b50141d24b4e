/*
 * Describes an operation nature: its direction, its purpose, its tax settings, which taxes to
 * calculate, and one CFOP code for each case named in a property, in DE and FE pairs. It also
 * links to an accounting account, a stock movement group, and the Fiscal, CompraProduto and
 * Cliente rows that refer to it. Scalar values are fixed by the constructor, except
 * ContaContabilId. The nested Factory builds four preset natures, each with its own fixed GUID, so
 * a preset gets the same Id every time it is built.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalNatureza : Entity
{
    /// <summary>
    /// Lets derived classes and reflection create an empty instance. The public constructor and
    /// Factory are the ways shown here to build a filled-in instance.
    /// </summary>
    protected FiscalNatureza() { }
    /// <summary>
    /// Takes 35 positional arguments, most of them strings, so two swapped CFOP codes still
    /// compile; named arguments make a call easier to check by eye. Parameter order is not property
    /// order: observacaoPadrao comes before cfopDiferimentoDE and cfopDiferimentoFE, which are the
    /// last two parameters.
    /// </summary>
    public FiscalNatureza(Guid id, string natureza, Guid? contaContabilId, string cop, EFiscalTipoOperacao operacao, EFiscalFinalidade finalidade, EFiscalTributoNatureza tributo, EFiscalCstPisCofinsNaturezaOperacao cstPisCofins, 
        string cfopTribPFDE, string cfopTribPFFE, string cfopTribPFFEComInsc, string cfopStDE, string cfopStFE, string cfopIsentoDE, string cfopIsentoFE, string cfopNaoTributadoDE, string cfopNaoTributadoFE, 
        string cfopServicoDE, string cfopServicoFE, string cfopEcfDE, string cfopEcfFE, string cfopCombustivelDE, string cfopCombustivelDEFaturamentoDiferenteEntrega, string cfopCombustivelFE, string cfopCombustivelFEFaturamentoDiferenteEntrega, 
        bool precoCusto, bool calculaIcms, bool calculaIpi, bool calculaSt, bool calculaPisCofins, bool relacionaNotaEcf, Guid? movimentacaoEstoqueId, string observacaoPadrao, string cfopDiferimentoDE, string cfopDiferimentoFE)
    {
        Id = id;
        Natureza = natureza;
        ContaContabilId = contaContabilId;
        Cop = cop;
        Operacao = operacao;
        Finalidade = finalidade;
        Tributo = tributo;
        CstPisCofins = cstPisCofins;
        CfopTribPFDE = cfopTribPFDE;
        CfopTribPFFE = cfopTribPFFE;
        // The eleventh argument, cfopTribPFFEComInsc, is stored in CfopTribPJFEComInsc. In Venda
        // that value is "6120".
        CfopTribPJFEComInsc = cfopTribPFFEComInsc;
        CfopStDE = cfopStDE;
        CfopStFE = cfopStFE;
        CfopIsentoDE = cfopIsentoDE;
        CfopIsentoFE = cfopIsentoFE;
        CfopNaoTributadoDE = cfopNaoTributadoDE;
        CfopNaoTributadoFE = cfopNaoTributadoFE;
        CfopServicoDE = cfopServicoDE;
        CfopServicoFE = cfopServicoFE;
        CfopEcfDE = cfopEcfDE;
        CfopEcfFE = cfopEcfFE;
        CfopCombustivelDE = cfopCombustivelDE;
        CfopCombustivelDEFaturamentoDiferenteEntrega = cfopCombustivelDEFaturamentoDiferenteEntrega;
        CfopCombustivelFE = cfopCombustivelFE;
        CfopCombustivelFEFaturamentoDiferenteEntrega = cfopCombustivelFEFaturamentoDiferenteEntrega;
        PrecoCusto = precoCusto;
        CalculaIcms = calculaIcms;
        CalculaIpi = calculaIpi;
        CalculaSt = calculaSt;
        CalculaPisCofins = calculaPisCofins;
        RelacionaNotaEcf = relacionaNotaEcf;
        // The movimentacaoEstoqueId argument is stored as MovimentacaoEstoqueGrupoId. All four
        // Factory presets pass null here.
        MovimentacaoEstoqueGrupoId = movimentacaoEstoqueId;
        CfopDiferimentoDE = cfopDiferimentoDE;
        CfopDiferimentoFE = cfopDiferimentoFE;
        ObservacaoPadrao = observacaoPadrao;
    }

    public string Natureza { get; private set; }
    /// <summary>
    /// This is the only scalar property with a public setter, so it can be reassigned after
    /// construction. All four presets leave it null.
    /// </summary>
    public Guid? ContaContabilId { get; set; }
    public string Cop { get; private set; }
    public EFiscalTipoOperacao Operacao { get; private set; }
    public EFiscalFinalidade Finalidade { get; private set; }
    public EFiscalTributoNatureza Tributo { get; private set; }
    public EFiscalCstPisCofinsNaturezaOperacao CstPisCofins { get; private set; }
    /// <summary>
    /// In the presets, the DE code starts with 5 on Saida natures and with 1 on Entrada natures,
    /// and the FE code starts with 6 or 2. For example, Venda has CfopTribPFDE "5102" and
    /// CfopTribPFFE "6102", while Compra has "1102" and "2102".
    /// </summary>
    public string CfopTribPFDE { get; private set; }
    public string CfopTribPFFE { get; private set; }
    public string CfopTribPJFEComInsc { get; private set; }
    public string CfopStDE { get; private set; }
    public string CfopStFE { get; private set; }
    public string CfopIsentoDE { get; private set; }
    public string CfopIsentoFE { get; private set; }
    public string CfopNaoTributadoDE { get; private set; }
    public string CfopNaoTributadoFE { get; private set; }
    public string CfopServicoDE { get; private set; }
    public string CfopServicoFE { get; private set; }
    public string CfopEcfDE { get; private set; }
    public string CfopEcfFE { get; private set; }
    public string CfopDiferimentoDE { get; private set; }
    public string CfopDiferimentoFE { get; private set; }
    /// <summary>
    /// Fuel codes come in four: DE and FE, each with a FaturamentoDiferenteEntrega variant. Venda
    /// fills them with "5656", "5667", "6656" and "6667".
    /// </summary>
    public string CfopCombustivelDE { get; private set; }
    public string CfopCombustivelDEFaturamentoDiferenteEntrega { get; private set; }
    public string CfopCombustivelFE { get; private set; }
    public string CfopCombustivelFEFaturamentoDiferenteEntrega { get; private set; }
    /// <summary>
    /// Set per nature. All four presets pass the same six flags: CalculaIcms, CalculaPisCofins and
    /// RelacionaNotaEcf are true, and PrecoCusto, CalculaIpi and CalculaSt are false.
    /// </summary>
    public bool PrecoCusto { get; private set; }
    public bool CalculaIcms { get; private set; }
    public bool CalculaIpi { get; private set; }
    public bool CalculaSt { get; private set; }
    public bool CalculaPisCofins { get; private set; }
    public bool RelacionaNotaEcf { get; private set; }
    public Guid? MovimentacaoEstoqueGrupoId { get; private set; }
    public string ObservacaoPadrao { get; private set; }

    /// <summary>
    /// The constructor leaves these navigations unset and fills only the key fields behind them.
    /// </summary>
    public virtual MovimentacaoEstoqueGrupo? MovimentacaoEstoqueGrupo { get; set; }
    public virtual ICollection<Fiscal>? Fiscais { get; set; }
    public virtual ICollection<CompraProduto>? CompraProdutos { get; set; }
    public virtual ContaContabil? ContaContabil { get; set; }
    public virtual ICollection<Cliente>? Clientes { get; set; }

    public override bool EhValido()
    {
        return true;
    }

    /// <summary>
    /// Each XxxId() returns the same fixed GUID on every call, and its builder passes that GUID as
    /// Id. Every call therefore yields a new instance with the same key, so a nature can be matched
    /// to a preset by comparing Ids.
    /// </summary>
    public static class Factory
    {
        public static Guid VendaId() => new Guid("1e997555-cd95-403c-ba09-016b043f1f1f");
        /// <summary>
        /// Sale preset: Saida, Normal, with Cadastro for both Tributo and CstPisCofins. Cop and
        /// ObservacaoPadrao are "", and ContaContabilId and the stock group are null. The last
        /// three arguments set ObservacaoPadrao to "", CfopDiferimentoDE to "5101" and
        /// CfopDiferimentoFE to "6101". It is the only preset with Servico and Diferimento codes
        /// filled.
        /// </summary>
        public static FiscalNatureza Venda() =>
            new FiscalNatureza(VendaId(),
                                "VENDA DE MERCADORIA",
                                null,
                                "",
                                Enums.EFiscalTipoOperacao.Saida,
                                Enums.EFiscalFinalidade.Normal,
                                Enums.EFiscalTributoNatureza.Cadastro,
                                Enums.EFiscalCstPisCofinsNaturezaOperacao.Cadastro,
                                "5102",
                                "6102",
                                "6120",
                                "5405",
                                "6405",
                                "5102",
                                "6102",
                                "5102",
                                "6102",
                                "5933",
                                "6933",
                                "5929",
                                "6929",
                                "5656",
                                "5667",
                                "6656",
                                "6667", 
                                false, 
                                true, 
                                false, 
                                false, 
                                true, 
                                true, 
                                null,
                                "",
                                "5101",
                                "6101");

        public static Guid DevolucaoVendaId() => new Guid("f66b7e20-6807-4568-8860-2f23ad2bd210");
        /// <summary>
        /// Sale-return preset: Entrada, Devolucao, with CstPisCofins OutrasOperacoes. Almost every
        /// case maps to "1202" on the DE side and "2202" on the FE side, and fuel maps to
        /// "1662"/"2662". The Servico and Diferimento codes are string.Empty rather than null.
        /// </summary>
        public static FiscalNatureza DevolucaoVenda() =>
            new FiscalNatureza(DevolucaoVendaId(),
                                "DEVOLUÇÃO DE VENDA",
                                null,
                                "",
                                Enums.EFiscalTipoOperacao.Entrada,
                                Enums.EFiscalFinalidade.Devolucao,
                                Enums.EFiscalTributoNatureza.Cadastro,
                                Enums.EFiscalCstPisCofinsNaturezaOperacao.OutrasOperacoes,
                                "1202",
                                "2202",
                                "2202",
                                "1202",
                                "2202",
                                "1202",
                                "2202",
                                "1202",
                                "2202",
                                string.Empty,
                                string.Empty,
                                "1202",
                                "2202",
                                "1662",
                                "1662",
                                "2662",
                                "2662",
                                false,
                                true,
                                false,
                                false,
                                true,
                                true,
                                null,
                                "",
                                string.Empty,
                                string.Empty);

        public static Guid CompraId() => new Guid("fe80bf2f-531c-43fc-8b63-5c2559c2c8bf");
        /// <summary>
        /// Purchase preset: Entrada, Normal. It uses "1102"/"2102" for most cases, "1403"/"2403"
        /// for the St pair and "1652"/"2652" for fuel. The Servico and Diferimento codes are
        /// string.Empty.
        /// </summary>
        public static FiscalNatureza Compra() =>
            new FiscalNatureza(CompraId(),
                                "COMPRA PARA REVENDA",
                                null,
                                "",
                                Enums.EFiscalTipoOperacao.Entrada,
                                Enums.EFiscalFinalidade.Normal,
                                Enums.EFiscalTributoNatureza.Cadastro,
                                Enums.EFiscalCstPisCofinsNaturezaOperacao.Cadastro,
                                "1102",
                                "2102",
                                "2102",
                                "1403",
                                "2403",
                                "1102",
                                "2102",
                                "1102",
                                "2102",
                                string.Empty,
                                string.Empty,
                                "1102",
                                "2102",
                                "1652",
                                "1652",
                                "2652",
                                "2652",
                                false,
                                true,
                                false,
                                false,
                                true,
                                true,
                                null,
                                "",
                                string.Empty,
                                string.Empty);

        public static Guid DevolucaoCompraId() => new Guid("d8722716-7d25-4d92-9dc7-bc8a22dcc0a3");
        /// <summary>
        /// Supplier-return preset: Saida, Devolucao, OutrasOperacoes. It uses "5202"/"6202"
        /// everywhere, fuel codes included, except the St pair, which uses "5411"/"6411".
        /// </summary>
        public static FiscalNatureza DevolucaoCompra() =>
            new FiscalNatureza(DevolucaoCompraId(),
                                "DEVOLUÇÃO FORNECEDOR",
                                null,
                                "",
                                Enums.EFiscalTipoOperacao.Saida,
                                Enums.EFiscalFinalidade.Devolucao,
                                Enums.EFiscalTributoNatureza.Cadastro,
                                Enums.EFiscalCstPisCofinsNaturezaOperacao.OutrasOperacoes,
                                "5202",
                                "6202",
                                "6202",
                                "5411",
                                "6411",
                                "5202",
                                "6202",
                                "5202",
                                "6202",
                                string.Empty,
                                string.Empty,
                                "5202",
                                "6202",
                                "5202",
                                "5202",
                                "6202",
                                "6202",
                                false,
                                true,
                                false,
                                false,
                                true,
                                true,
                                null,
                                "",
                                string.Empty,
                                string.Empty);
    }
}
