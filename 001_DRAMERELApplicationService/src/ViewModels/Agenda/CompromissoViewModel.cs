using System;

namespace DRAMEREL.ApplicationService.ViewModels.Agenda
{
    /// <summary>
    /// One calendar appointment, mapped from the entity and to the insert and update commands.
    /// </summary>
    public class CompromissoViewModel
    {
        public Guid Id { get; set; }
        public string Assunto { get; set; }
        public string Descricao { get; set; }
        public string Endereco { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        public Guid CompromissoRecursoId { get; set; }
        public Guid CompromissoTipoId { get; set; }
    }
}
