using DRAMEREL.ApplicationService.ViewModels.Dashboard.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Dashboard.Extension
{
    /// <summary>
    /// Day of the week and period of the day of a sale date, as the dashboard groups its sales.
    /// </summary>
    public static class DataVendaExtension
    {
        /// <summary>
        /// EDiaSemana counts from Sunday like DayOfWeek, so the value is cast across.
        /// </summary>
        public static EDiaSemana DiaSemana(this DateTime data)
        {
            return (EDiaSemana)data.DayOfWeek;
        }

        /// <summary>
        /// Madrugada from 0h to 5h59, Manhã from 6h to 11h59, Tarde from 12h to 17h59, Noite from 18h.
        /// </summary>
        public static EPeriodo Periodo(this DateTime data)
        {
            if (data.Hour < 6) return EPeriodo.Madrugada;
            if (data.Hour < 12) return EPeriodo.Manha;
            if (data.Hour < 18) return EPeriodo.Tarde;
            return EPeriodo.Noite;
        }
    }
}
