/*
 * Holds a snapshot of one product's identity, pricing, tax codes and stock, all set once through
 * the public constructor and readable but not writable from outside. Only Quantidade and
 * ComandaItemId can be changed freely by callers. After construction, two methods change state:
 * CarregarFoto replaces Imagem with bytes read from a file named after Id, and AtualizarPreco
 * overwrites both sale prices at once.
 */
using System.ComponentModel.DataAnnotations;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;

public class ProdutoBuscarCommand
{
    /// <summary>
    /// Every instance starts with Quantidade at 1, including one made through the protected
    /// constructor, because the field initializer runs before either constructor body.
    /// </summary>
    private decimal _quantidade = 1;

    /// <summary>
    /// Leaves every property at its default (null, zero, false or Guid.Empty) except Quantidade,
    /// which is still 1.
    /// </summary>
    protected ProdutoBuscarCommand()
    {
    }

    public ProdutoBuscarCommand(Guid id, string nomeProduto, string codigoBarra, string sku,
        EFiscalTributo tributo, decimal aliquotaIcms, string pisCofinsCstVenda, string pisCofinsNaturezaReceita,
        string pisCofinsCstCompra, decimal estoque, decimal precoVendaVista, decimal precoVendaPrazo, bool lancarTotal,
        decimal precoCusto, string codigoAnp, EProdutoBalancaIntegracao balancaIntegracao, bool editaPreco,
        decimal precoCompra, string unidadeId, bool customizavel, bool receitaOptica, int codigoProduto,
        string codigoAntigo, string ncm, string referencia, decimal? precoTabelaVista, decimal? precoTabelaPrazo,
        byte[] imagem, bool observacaoItem)
    {
        Id = id;
        NomeProduto = nomeProduto;
        CodigoBarra = codigoBarra;
        Sku = sku;
        Tributo = tributo;
        AliquotaIcms = aliquotaIcms;
        PisCofinsCstVenda = pisCofinsCstVenda;
        PisCofinsNaturezaReceita = pisCofinsNaturezaReceita;
        PisCofinsCstCompra = pisCofinsCstCompra;
        Estoque = estoque;
        PrecoVendaVista = precoVendaVista;
        PrecoVendaPrazo = precoVendaPrazo;
        LancarTotal = lancarTotal;
        PrecoCusto = precoCusto;
        CodigoAnp = codigoAnp;
        BalancaIntegracao = balancaIntegracao;
        EditaPreco = editaPreco;
        PrecoCompra = precoCompra;
        UnidadeId = unidadeId;
        Customizavel = customizavel;
        ReceitaOptica = receitaOptica;
        CodigoProduto = codigoProduto;
        CodigoAntigo = codigoAntigo;
        Ncm = ncm;
        Referencia = referencia;
        PrecoTabelaVista = precoTabelaVista;
        PrecoTabelaPrazo = precoTabelaPrazo;
        Imagem = imagem;
        ObservacaoItem = observacaoItem;
    }

    [Key]
    public Guid Id { get; private set; }

    public string NomeProduto { get; private set; }

    public string CodigoBarra { get; private set; }

    public string Sku { get; private set; }

    public EFiscalTributo Tributo { get; private set; }

    public string PisCofinsCstVenda { get; private set; }

    public string PisCofinsCstCompra { get; private set; }

    public string PisCofinsNaturezaReceita { get; private set; }

    public decimal Estoque { get; private set; }

    /// <summary>
    /// Affects only display code that honours data annotations; calling ToString on the decimal
    /// ignores this format.
    /// </summary>
    [DisplayFormat(DataFormatString = "##,###,###,##0.00")]
    public decimal PrecoVendaVista { get; private set; }

    [DisplayFormat(DataFormatString = "##,###,###,##0.00")]
    public decimal PrecoVendaPrazo { get; private set; }

    public decimal AliquotaIcms { get; private set; }

    /// <summary>
    /// This property has a public setter with no check, so zero, negative or fractional quantities
    /// are all accepted.
    /// </summary>
    public decimal Quantidade
    {
        get => _quantidade;
        set => _quantidade = value;
    }

    public bool LancarTotal { get; private set; }

    public decimal PrecoCusto { get; private set; }

    public string CodigoAnp { get; private set; }

    public EProdutoBalancaIntegracao BalancaIntegracao { get; private set; }

    public bool EditaPreco { get; private set; }

    public string UnidadeId { get; private set; }

    public string Ncm { get; private set; }

    public string Referencia { get; private set; }

    public decimal PrecoCompra { get; private set; }

    public bool Customizavel { get; private set; }

    public bool ObservacaoItem { get; private set; }

    public bool ReceitaOptica { get; private set; }

    public int CodigoProduto { get; private set; }

    public string CodigoAntigo { get; private set; }

    /// <summary>
    /// No constructor sets this, so it stays null until a caller assigns it.
    /// </summary>
    public Guid? ComandaItemId { get; set; }

    public byte[] Imagem { get; private set; }

    /// <summary>
    /// The path is the folder, a backslash, then Id with no extension. For example, "C:\fotos" and
    /// Id 1a2b… give "C:\fotos\1a2b…". If that file is absent, Imagem keeps whatever the
    /// constructor received.
    /// </summary>
    public void CarregarFoto(string pastaFotos)
    {
        var caminho = $"{pastaFotos}\\{Id}";
        // A missing file returns quietly, but errors while reading an existing file propagate from
        // ReadAllBytes.
        if (!System.IO.File.Exists(caminho)) return;
        Imagem = System.IO.File.ReadAllBytes(caminho);
    }

    public decimal? PrecoTabelaVista { get; private set; }

    public decimal? PrecoTabelaPrazo { get; private set; }

    /// <summary>
    /// Both sale prices get the same value, so AtualizarPreco(12.50m) sets each to 12.50.
    /// PrecoTabelaVista and PrecoTabelaPrazo are left unchanged.
    /// </summary>
    public void AtualizarPreco(decimal preco)
    {
        PrecoVendaVista = preco;
        PrecoVendaPrazo = preco;
    }
}
