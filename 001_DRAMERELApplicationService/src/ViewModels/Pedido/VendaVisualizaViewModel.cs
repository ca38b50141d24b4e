/*
 * Display model of a sale. It holds the customer, employee and entry ids, the entry date, the
 * totals, the amount paid per payment method, the coupon and a note.
 */
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

public class VendaVisualizaViewModel
{
    public Guid VendaId { get; set; }

    public Guid ClienteId { get; set; }

    public Guid FuncionarioId { get; set; }

    /// <summary>
    /// Shown as day/month/year with 24-hour hour:minute.
    /// </summary>
    [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
    public DateTime DataLancamento { get; set; }

    public Guid LancamentoId { get; set; }

    /// <summary>
    /// The n2 format renders group separators and two decimals. For example, 1234.5 shows as
    /// 1,234.50 under an en-US culture.
    /// </summary>
    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalProdutos { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalDesconto { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalAcrescimo { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalLiquido { get; set; }

    /// <summary>
    /// Each payment method has its own field, and nothing here checks that they add up to
    /// TotalLiquido.
    /// </summary>
    [DisplayFormat(DataFormatString = "n2")]
    public decimal PagamentoDinheiro { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal PagamentoCheque { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal PagamentoPrazo { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal PagamentoCartao { get; set; }

    [DisplayFormat(DataFormatString = "n2")]
    public decimal PagamentoBancario { get; set; }

    public string? Cupom { get; set; }

    public string? Observacao { get; set; }
}
