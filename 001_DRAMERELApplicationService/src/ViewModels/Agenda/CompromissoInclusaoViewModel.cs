using DRAMEREL.Domain.Agenda.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Agenda
{
    /// <summary>
    /// Input of the manual inclusion: one appointment or a weekly series, the seven flags choosing
    /// the weekdays. Names follow the inclusion command's parameters, Enderece included.
    /// </summary>
    public class CompromissoInclusaoViewModel
    {
        public Guid CompromissoRecursoId { get; set; }
        public Guid CompromissoTipoId { get; set; }
        public string Assunto { get; set; }
        public string Descricao { get; set; }
        public string Enderece { get; set; }
        public TimeSpan HoraInicio { get; set; }
        public TimeSpan HoraFim { get; set; }
        public ETipoRepeticao TipoRepeticao { get; set; }
        public DateTime DataRegistro { get; set; }
        public bool Domingo { get; set; }
        public bool Segunda { get; set; }
        public bool Terca { get; set; }
        public bool Quarta { get; set; }
        public bool Quinta { get; set; }
        public bool Sexta { get; set; }
        public bool Sabado { get; set; }
        public int QuantidadeRepeticao { get; set; }
    }
}
