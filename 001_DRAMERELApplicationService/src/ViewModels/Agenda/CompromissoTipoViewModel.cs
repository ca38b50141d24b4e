using System;

namespace DRAMEREL.ApplicationService.ViewModels.Agenda
{
    /// <summary>
    /// An appointment type, named and coloured. Cor is an ARGB int.
    /// </summary>
    public class CompromissoTipoViewModel
    {
        public Guid Id { get; set; }
        public string NomeTipo { get; set; }
        public int Cor { get; set; }
    }
}
