using DRAMEREL.ApplicationService.ViewModels.Dashboard.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Number of sales made in one period of one weekday.
    /// </summary>
    public class VendaDiaSemanaHorarioViewModel
    {
        public VendaDiaSemanaHorarioViewModel(EDiaSemana diaSemana, EPeriodo periodo, int quantidade)
        {
            DiaSemana = diaSemana;
            Periodo = periodo;
            Quantidade = quantidade;
        }

        public EDiaSemana DiaSemana { get; set; }
        public EPeriodo Periodo { get; set; }
        public int Quantidade { get; set; }
    }
}
