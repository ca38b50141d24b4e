/*
 * Declares three SPED payment kinds numbered 0 to 2; default(ESpedFormaPagamento) is Vista.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;

public enum ESpedFormaPagamento
{
    Vista = 0,
    Prazo = 1,
    Outros = 2
}
