using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;

/// <summary>
/// Payment kind; values start at 1, so a default (zero) value matches no member.
/// </summary>
public enum EEspecieValor
{
    [Description("Dinheiro")]
    Dinheiro = 1,
    [Description("Cheque")]
    Cheque = 2,
    [Description("Cartão")]
    Cartao = 3,
    [Description("Prazo")]
    Prazo = 4,
    [Description("Depósito")]
    Deposito = 5,
    [Description("PIX")]
    PIX = 6,
    /// <summary>
    /// Any payment of an order-tab prepayment that is not cash, card or cheque.
    /// </summary>
    [Description("Outros")]
    Outros = 7
}
