/*
 * Account kinds numbered 1 to 5, with display labels held in each Description; a default 0 matches
 * none.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
public enum ETipoConta
{
    [Description("CAIXA")]
    Caixa = 1,
    [Description("CONTAS A RECEBER")]
    Passivo = 2,
    [Description("CONTAS A PAGAR")]
    Receita = 3,
    [Description("BANCO")]
    Despesa = 4,
    [Description("CARTÃO")]
    Cartao = 5
}
