namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;

/// <summary>
/// Dramerel is 0 and Nao is 1, the reverse of a bool cast.
/// </summary>
public enum ESpedBoolean
{
    Dramerel = 0,
    Nao = 1
}
