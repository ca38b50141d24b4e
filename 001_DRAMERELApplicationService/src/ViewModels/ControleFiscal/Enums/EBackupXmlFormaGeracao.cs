using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;

/// <summary>
/// Declares two XML backup output modes from 1, with Description texts; a zero value matches none.
/// </summary>
public enum EBackupXmlFormaGeracao
{
    [Description("ENVIAR POR EMAIL")]
    Email = 1,
    [Description("SALVAR EM UMA PASTA")]
    Pasta = 2
}
