/*
 * Declares two IPI calculation periods with values 0 and 1, so default(ESpedApuracaoIpi) is
 * Mensal.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;

public enum ESpedApuracaoIpi
{
    Mensal = 0,
    Descendial = 1
}
