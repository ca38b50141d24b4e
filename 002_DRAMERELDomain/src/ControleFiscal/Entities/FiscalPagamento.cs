/*
 * One payment line of a Fiscal, holding its position, payment form, value and amount received. It
 * also references a FiscalPagamentoCartao that carries the card details for the payment.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalPagamento : Entity
{
    protected FiscalPagamento() { }
    public FiscalPagamento(Guid id, Guid fiscalId, byte sequencia, EFormaPagamentoNota formaPagamento, decimal valor, decimal recebido)
    {
        Id = id;
        FiscalId = fiscalId;
        Sequencia = sequencia;
        FormaPagamento = formaPagamento;
        Valor = valor;
        Recebido = recebido;
    }

    public Guid FiscalId { get; private set; }
    /// <summary>
    /// A byte, so positions run from 0 to 255, and a caller counting with an int must cast.
    /// </summary>
    public byte Sequencia { get; private set; }
    public EFormaPagamentoNota FormaPagamento { get; private set; }
    public decimal Valor { get; private set; }
    public decimal Recebido { get; private set; }

    public virtual Fiscal Fiscal { get; set; }
    public virtual FiscalPagamentoCartao FiscalPagamentoCartao { get; set; }
}
