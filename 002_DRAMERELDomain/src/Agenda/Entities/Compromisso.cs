/*
 * Appointment entity with subject, description, address, start and end times and the ids of its
 * resource and type, plus virtual navigations to both. EhValido runs CompromissoScope and keeps
 * the outcome in ValidationResult, which the command handlers read to publish errors.
 */
using DRAMEREL.Domain.Agenda.Scopes;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Agenda.Entities
{
    public class Compromisso : Entity
    {
        /// <summary>
        /// Parameterless constructor leaves every property at its default value.
        /// </summary>
        protected Compromisso()
        {
        }

        public Compromisso(Guid id, string assunto, string descricao, string endereco, DateTime dataInicio, DateTime dataFim, Guid compromissoRecursoId, Guid compromissoTipoId)
        {
            Id = id;
            Assunto = assunto;
            Descricao = descricao;
            Endereco = endereco;
            DataInicio = dataInicio;
            DataFim = dataFim;
            CompromissoRecursoId = compromissoRecursoId;
            CompromissoTipoId = compromissoTipoId;
        }

        public string Assunto { get; private set; }
        public string Descricao { get; private set; }
        public string Endereco { get; private set; }
        public DateTime DataInicio { get; private set; }
        public DateTime DataFim { get; private set; }
        public Guid CompromissoRecursoId { get; private set; }
        public Guid CompromissoTipoId { get; private set; }

        public virtual CompromissoTipo CompromissoTipo { get; set; }
        public virtual CompromissoRecurso CompromissoRecurso { get; set; }

        /// <summary>
        /// Reassigns ValidationResult on each call, so it reflects the latest check.
        /// </summary>
        public override bool EhValido()
        {
            var validator = new CompromissoScope();
            ValidationResult = validator.Validate(this);

            if (ValidationResult.IsValid)
            {
                return true;
            }

            return false;
        }
    }
}
