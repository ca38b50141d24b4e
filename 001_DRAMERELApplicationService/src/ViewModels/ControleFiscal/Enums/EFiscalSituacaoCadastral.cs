namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;

/// <summary>
/// Declares two registration states, with 0 NaoHabilitado as the default.
/// </summary>
public enum EFiscalSituacaoCadastral
{
    NaoHabilitado = 0,
    Habilitado = 1,
}
