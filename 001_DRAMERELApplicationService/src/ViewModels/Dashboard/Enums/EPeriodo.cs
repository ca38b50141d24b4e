using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.Dashboard.Enums;

/// <summary>
/// Declares four day periods numbered from 1, where only Manha has a Description, so code that
/// shows Description texts must fall back for the other three.
/// </summary>
public enum EPeriodo
{
    Madrugada = 1,
    [Description("Manhã")]
    Manha = 2,
    Tarde = 3,
    Noite = 4
}
