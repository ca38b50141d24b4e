/*
 * One item line of a Fiscal: product identity and description, classification codes, quantity and
 * price, and the bases, rates and totals for each tax tracked, plus batch and dates. The
 * constructor copies each argument into a property with a private setter and computes nothing.
 * Every base and total, TotalLiquido included, therefore arrives from the caller already worked
 * out, and no method changes it afterwards. Navigation properties reach the Fiscal, the Produto
 * and the unit of measure.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalProduto : Entity
{
    protected FiscalProduto() { }
    /// <summary>
    /// The parameters are positional and mostly decimal, so two swapped values compile without
    /// warning. The groups also differ in order: ICMS goes aliquotaIcmsIss, baseCalculoIcms,
    /// totalIcmsIss, while IPI goes baseCalculoIpi, aliquotaIpi, totalIpi. Tributo comes before
    /// codigoAnp and origemMercadoria.
    /// </summary>
    public FiscalProduto(Guid id, int sequencia, Guid fiscalId, Guid produtoId, string codigoBarra, string sku, string descricao, EFiscalTributo tributo, string codigoAnp, EOrigemMercadoria origemMercadoria, 
        string cstIcms, string cfop, string ncm, string cest, decimal quantidade, string unidade, decimal preco, decimal totalBruto, decimal desconto, decimal frete, decimal outros, decimal aliquotaIcmsIss, 
        decimal baseCalculoIcms, decimal totalIcmsIss, decimal baseCalculoIpi, decimal aliquotaIpi, decimal totalIpi, EFiscalCstPisCofinsGeral cstPisCofins, decimal basePisCofins, decimal aliquotaPis, decimal totalPis, 
        decimal aliquotaCofins, decimal totalCofins, decimal baseII, decimal aliquotaII, decimal totalII, decimal tributosFederal, decimal tributosEstadual, decimal tributosMunicipal, decimal ivaSt, decimal baseIcmsSt, 
        decimal aliquotaIcmsSt, decimal totalIcmsSt, decimal aliquotaFCP, decimal totalFCP, decimal aliquotaIcmsAproveitado, decimal creditoIcmsAproveitado, string lote, DateTime? dataValidade, DateTime? dataFabricacao, 
        decimal totalLiquido, decimal aliquotaIcmsDiferencial, decimal totalIcmsDiferencial, string ibsCbsCST, string ibsCbsClassificacaoTributaria, decimal ibsAliquotaEstadual, decimal ibsAliquotaEstadualReducao, decimal ibsAliquotaMunicipal, decimal ibsAliquotaMunicipalReducao, decimal cbsAliquota, decimal cbsAliquotaReducao)
    {
        Id = id;
        Sequencia = sequencia;
        FiscalId = fiscalId;
        ProdutoId = produtoId;
        CodigoBarra = codigoBarra;
        Sku = sku;
        Descricao = descricao;
        // These assignments do not follow parameter order, but each one matches by name, so
        // reordering the lines changes nothing.
        OrigemMercadoria = origemMercadoria;
        CodigoAnp = codigoAnp;
        Tributo = tributo;
        CstIcms = cstIcms;
        Cfop = cfop;
        Ncm = ncm;
        Cest = cest;
        Quantidade = quantidade;
        Unidade = unidade;
        Preco = preco;
        TotalBruto = totalBruto;
        Desconto = desconto;
        Frete = frete;
        Outros = outros;
        AliquotaIcmsIss = aliquotaIcmsIss;
        BaseCalculoIcms = baseCalculoIcms;
        TotalIcmsIss = totalIcmsIss;
        BaseCalculoIpi = baseCalculoIpi;
        AliquotaIpi = aliquotaIpi;
        TotalIpi = totalIpi;
        CstPisCofins = cstPisCofins;
        BasePisCofins = basePisCofins;
        AliquotaPis = aliquotaPis;
        TotalPis = totalPis;
        AliquotaCofins = aliquotaCofins;
        TotalCofins = totalCofins;
        BaseII = baseII;
        AliquotaII = aliquotaII;
        TotalII = totalII;
        TributosFederal = tributosFederal;
        TributosEstadual = tributosEstadual;
        TributosMunicipal = tributosMunicipal;
        IvaSt = ivaSt;
        BaseIcmsSt = baseIcmsSt;
        AliquotaIcmsSt = aliquotaIcmsSt;
        TotalIcmsSt = totalIcmsSt;
        AliquotaFCP = aliquotaFCP;
        TotalFCP = totalFCP;
        AliquotaIcmsAproveitado = aliquotaIcmsAproveitado;
        CreditoIcmsAproveitado = creditoIcmsAproveitado;
        Lote = lote;
        DataValidade = dataValidade;
        DataFabricacao = dataFabricacao;
        TotalLiquido = totalLiquido;
        // The aliquotaIcmsDiferencial and totalIcmsDiferencial arguments are stored in
        // AliquotaIcmsDiferimento and TotalIcmsDiferimento.
        AliquotaIcmsDiferimento = aliquotaIcmsDiferencial;
        TotalIcmsDiferimento = totalIcmsDiferencial;
        IbsCbsCST = ibsCbsCST;
        IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
        IbsAliquotaEstadual = ibsAliquotaEstadual;
        IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
        IbsAliquotaMunicipal = ibsAliquotaMunicipal;
        IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
        CbsAliquota = cbsAliquota;
        CbsAliquotaReducao = cbsAliquotaReducao;
    }

    public int Sequencia { get; private set; }
    public Guid FiscalId { get; private set; }
    public Guid ProdutoId { get; private set; }
    /// <summary>
    /// Nullable, so readers must allow for null here. The same holds for Sku, CstIcms, Cest,
    /// IbsCbsCST, IbsCbsClassificacaoTributaria, CodigoAnp and Lote.
    /// </summary>
    public string? CodigoBarra { get; private set; }
    public string? Sku { get; private set; }
    public string Descricao { get; private set; }
    /// <summary>
    /// Stored on the line itself as enum values, so later changes to the linked Produto do not
    /// alter what this line holds.
    /// </summary>
    public EFiscalTributo Tributo { get; private set; }
    public EOrigemMercadoria OrigemMercadoria { get; private set; }
    public string? CstIcms { get; private set; }
    public string Cfop { get; private set; }
    public string Ncm { get; private set; }
    public string? Cest { get; private set; }
    /// <summary>
    /// No relation is enforced between the amounts. For example, Quantidade 3 and Preco 10.50 do
    /// not make TotalBruto 31.50 here; TotalBruto keeps whatever value was passed.
    /// </summary>
    public decimal Quantidade { get; private set; }
    public string Unidade { get; private set; }
    public decimal Preco { get; private set; }
    public decimal TotalBruto { get; private set; }
    public decimal Desconto { get; private set; }
    public decimal Frete { get; private set; }
    public decimal Outros { get; private set; }
    public decimal AliquotaIcmsIss { get; private set; }
    public decimal AliquotaIcmsDiferimento { get; private set; }
    public decimal TotalIcmsIss { get; private set; }
    public decimal TotalIcmsDiferimento { get; private set; }
    public decimal BaseCalculoIcms { get; private set; }
    public decimal BaseCalculoIpi { get; private set; }
    public decimal AliquotaIpi { get; private set; }
    public decimal TotalIpi { get; private set; }
    public string? IbsCbsCST { get; private set; }
    public string? IbsCbsClassificacaoTributaria { get; private set; }
    /// <summary>
    /// Each CBS and IBS rate has its own reduction value. The class stores them side by side and
    /// applies neither to the other.
    /// </summary>
    public decimal CbsAliquota { get; private set; }
    public decimal CbsAliquotaReducao { get; private set; }
    public decimal IbsAliquotaEstadual { get; private set; }
    public decimal IbsAliquotaEstadualReducao { get; private set; }
    public decimal IbsAliquotaMunicipal { get; private set; }
    public decimal IbsAliquotaMunicipalReducao { get; private set; }
    /// <summary>
    /// Typed by EFiscalCstPisCofinsGeral, while FiscalNatureza uses
    /// EFiscalCstPisCofinsNaturezaOperacao for its own CstPisCofins.
    /// </summary>
    public EFiscalCstPisCofinsGeral CstPisCofins { get; private set; }
    public decimal BasePisCofins { get; private set; }
    public decimal AliquotaPis { get; private set; }
    public decimal TotalPis { get; private set; }
    public decimal AliquotaCofins { get; private set; }
    public decimal TotalCofins { get; private set; }
    public string? CodigoAnp { get; private set; }
    public decimal BaseII { get; private set; }
    public decimal AliquotaII { get; private set; }
    public decimal TotalII { get; private set; }
    public decimal TributosFederal { get; private set; }
    public decimal TributosEstadual { get; private set; }
    public decimal TributosMunicipal { get; private set; }
    public decimal IvaSt { get; private set; }
    public decimal BaseIcmsSt { get; private set; }
    public decimal AliquotaIcmsSt { get; private set; }
    public decimal TotalIcmsSt { get; private set; }
    public decimal AliquotaFCP { get; private set; }
    public decimal TotalFCP { get; private set; }
    public decimal AliquotaIcmsAproveitado { get; private set; }
    public decimal CreditoIcmsAproveitado { get; private set; }
    public string? Lote { get; private set; }
    /// <summary>
    /// Either date may be null, independently of Lote.
    /// </summary>
    public DateTime? DataValidade { get; private set; }
    public DateTime? DataFabricacao { get; private set; }
    public decimal TotalLiquido { get; private set; }

    /// <summary>
    /// Fiscal and Produto are nullable navigations left unset by the constructor, even though
    /// FiscalId and ProdutoId are always filled.
    /// </summary>
    public virtual Fiscal? Fiscal { get; set; }
    public virtual Produto? Produto { get; set; }
    /// <summary>
    /// The Unidade entity is reached through UnidadeMedida, because the string property already
    /// uses the name Unidade and a class cannot have two members with the same name.
    /// </summary>
    public virtual Unidade? UnidadeMedida { get; set; }
}
