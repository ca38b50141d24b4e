using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.Dashboard.Enums;

/// <summary>
/// Declares days of the week with Description labels, numbered 0 for Domingo through 6 for Sabado,
/// the same numbering as System.DayOfWeek, so a cast between the two keeps the day. For example,
/// (EDiaSemana)DayOfWeek.Saturday is Sabado, which is 6.
/// </summary>
public enum EDiaSemana
{
    [Description("Domingo")]
    Domingo = 0,
    [Description("Segunda feira")]
    Segunda = 1,
    [Description("Terça feira")]
    Terca = 2,
    [Description("Quarta feira")]
    Quarta = 3,
    [Description("Quinta feira")]
    Quinta = 4,
    [Description("Sexta feira")]
    Sexta = 5,
    [Description("Sábado")]
    Sabado = 6
}
