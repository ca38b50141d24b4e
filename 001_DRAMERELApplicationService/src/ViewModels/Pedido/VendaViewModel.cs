using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// A sale (also a pre-sale, and a quote being edited) with its items and payments; mapped from the
/// Venda entity and to InserirVendaCommand and EditarVendaCommand. The totals are summed from the
/// items.
/// </summary>
public class VendaViewModel
{
    public Guid Id { get; set; }

    public Guid LancamentoId { get; set; }

    public Guid FuncionarioId { get; set; }

    /// <summary>
    /// Null, or Guid.Empty, for a sale with no customer.
    /// </summary>
    public Guid? ClienteId { get; set; }

    public CpfCnpjViewModel CpfCnpj { get; set; }

    public string? Cupom { get; set; }

    public bool Prevenda { get; set; }

    /// <summary>
    /// The quote the sale was made from, if any.
    /// </summary>
    public Guid? OrcamentoId { get; set; }

    public Guid? MarketPlaceId { get; set; }

    public int NumeroNotaMarketPlace { get; set; }

    public decimal FreteMarketPlace { get; set; }

    public VendaObservacaoViewModel VendaObservacao { get; set; } = new VendaObservacaoViewModel();

    /// <summary>
    /// The note of VendaObservacao, read by the map to the sale commands.
    /// </summary>
    public string? Observacao => VendaObservacao?.Observacao;

    /// <summary>
    /// Whether the sale moves stock; true unless a caller turns it off.
    /// </summary>
    public bool ProcessarEstoque { get; set; } = true;

    public VendaEntregaViewModel? Entrega { get; set; }

    public VendaVeiculoViewModel? Veiculo { get; set; }

    public VendaReceitaOpticaViewModel? ReceitaOptica { get; set; }

    public List<VendaItemViewModel> Produtos { get; set; } = new List<VendaItemViewModel>();

    public List<PagamentoViewModel> Pagamentos { get; set; } = new List<PagamentoViewModel>();

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalProdutos => Produtos.Sum(x => x.TotalBruto);

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalDesconto => Produtos.Sum(x => x.TotalDesconto);

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalAcrescimo => Produtos.Sum(x => x.TotalAcrescimo);

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalLiquido => TotalProdutos + TotalAcrescimo - TotalDesconto;

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalPagamento => Pagamentos.Sum(x => x.Valor);

    public void AdicionarProduto(VendaItemViewModel produto)
    {
        Produtos.Add(produto);
    }

    public void AdicionarPagamento(PagamentoViewModel pagamento)
    {
        Pagamentos.Add(pagamento);
    }

    public void LimparPagamentos()
    {
        Pagamentos.Clear();
    }
}
