using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.Balanca.Enums;

/// <summary>
/// Declares scale types numbered from 1, each with an uppercase Description text; a zero value
/// matches no member.
/// </summary>
public enum ETipoBalanca
{
    [Description("FILIZOLA")]
    Filizola = 1,
    [Description("TOLEDO")]
    Toledo = 2,
}
