using System;

namespace DRAMEREL.ApplicationService.ViewModels.Agenda
{
    /// <summary>
    /// A resource appointments are booked against. Cor is an ARGB int.
    /// </summary>
    public class CompromissoRecursoViewModel
    {
        public Guid Id { get; set; }
        public string NomeRecurso { get; set; }
        public int Cor { get; set; }
    }
}
