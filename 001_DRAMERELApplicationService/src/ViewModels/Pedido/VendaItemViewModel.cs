using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// A product line of a sale, quote or order ticket, with the product data the sale screen needs
/// (prices, tax, scale integration, what the product group allows).
/// </summary>
public class VendaItemViewModel
{
    public VendaItemViewModel()
    {
    }

    /// <summary>
    /// A line built from a product looked up for display, with no sale behind it yet.
    /// </summary>
    public VendaItemViewModel(Guid produtoId, string codigoBarra, string sku, string nomeProduto, decimal quantidade, decimal preco,
        decimal precoCusto, string codigoAnp, EProdutoBalancaIntegracao balancaIntegracao, bool receitaOptica, string unidadeId, string ncm)
    {
        ProdutoId = produtoId;
        CodigoBarra = codigoBarra;
        Sku = sku;
        NomeProduto = nomeProduto;
        Quantidade = quantidade;
        Preco = preco;
        PrecoCusto = precoCusto;
        CodigoAnp = codigoAnp;
        BalancaIntegracao = balancaIntegracao;
        ReceitaOptica = receitaOptica;
        UnidadeId = unidadeId;
        Ncm = ncm;
    }

    public VendaItemViewModel(Guid produtoId, Guid vendaId, Guid? funcionarioId, string codigoBarra, string sku, string nomeProduto,
        decimal quantidade, decimal preco, decimal precoVendaVista, decimal precoVendaPrazo, decimal totalDesconto, EFiscalTributo tributo,
        string pisCofinsCst, decimal icmsAliquota, decimal precoCusto, string codigoAnp, EProdutoBalancaIntegracao balancaIntegracao,
        bool editaPreco, bool receitaOptica, bool lancarTotal, string unidadeId, string ncm, int codigoProduto)
    {
        ProdutoId = produtoId;
        VendaId = vendaId;
        FuncionarioId = funcionarioId;
        CodigoBarra = codigoBarra;
        Sku = sku;
        NomeProduto = nomeProduto;
        Quantidade = quantidade;
        Preco = preco;
        PrecoVendaVista = precoVendaVista;
        PrecoVendaPrazo = precoVendaPrazo;
        TotalDesconto = totalDesconto;
        Tributo = tributo;
        PisCofinsCst = pisCofinsCst;
        IcmsAliquota = icmsAliquota;
        PrecoCusto = precoCusto;
        CodigoAnp = codigoAnp;
        BalancaIntegracao = balancaIntegracao;
        EditaPreco = editaPreco;
        ReceitaOptica = receitaOptica;
        LancarTotal = lancarTotal;
        UnidadeId = unidadeId;
        Ncm = ncm;
        CodigoProduto = codigoProduto;
    }

    public Guid ProdutoId { get; set; }

    public Guid VendaId { get; set; }

    public Guid? FuncionarioId { get; set; }

    public Guid? ComandaId { get; set; }

    public Guid? ComandaItemId { get; set; }

    public int CodigoProduto { get; set; }

    public string? CodigoBarra { get; set; }

    public string? Sku { get; set; }

    public string? NomeProduto { get; set; }

    public string? UnidadeId { get; set; }

    public string? Ncm { get; set; }

    public string? CodigoAnp { get; set; }

    public decimal Quantidade { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal Preco { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal PrecoVendaVista { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal PrecoVendaPrazo { get; set; }

    public decimal PrecoCusto { get; set; }

    /// <summary>
    /// Quantity times unit price, before discount and surcharge.
    /// </summary>
    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalBruto => Quantidade * Preco;

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalDesconto { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalAcrescimo { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalLiquido => TotalBruto + TotalAcrescimo - TotalDesconto;

    public EFiscalTributo Tributo { get; set; }

    public string? PisCofinsCst { get; set; }

    public decimal IcmsAliquota { get; set; }

    public EProdutoBalancaIntegracao BalancaIntegracao { get; set; }

    /// <summary>
    /// The product group lets the price be changed on the sale.
    /// </summary>
    public bool EditaPreco { get; set; }

    /// <summary>
    /// The product group asks for an optical prescription.
    /// </summary>
    public bool ReceitaOptica { get; set; }

    /// <summary>
    /// The product group lets the line total be typed in, the quantity following from it.
    /// </summary>
    public bool LancarTotal { get; set; }

    /// <summary>
    /// How many stock units one sold unit takes.
    /// </summary>
    public decimal FatorEstoqueUnitario { get; set; }

    public string? Observacao { get; set; }
}
