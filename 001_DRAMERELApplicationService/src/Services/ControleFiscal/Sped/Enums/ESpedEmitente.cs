/*
 * Declares the SPED issuer kind; the value 0 is Propria and is also the default.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;

public enum ESpedEmitente
{
    Propria = 0,
    Terceiro = 1
}
