/*
 * Appointment type with a name, an ARGB color integer and a soft-delete flag, checked by
 * CompromissoTipoScope through EhValido, which stores the outcome in ValidationResult. Factory
 * provides a fixed default type.
 */
using DRAMEREL.Domain.Agenda.Scopes;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAMEREL.Domain.Agenda.Entities
{
    public class CompromissoTipo : Entity
    {
        protected CompromissoTipo()
        {
        }

        public CompromissoTipo(Guid id, string nomeTipo, int cor)
        {
            Id = id;
            NomeTipo = nomeTipo;
            Cor = cor;
        }

        public string NomeTipo { get; private set; }
        public int Cor { get; private set; }

        public bool Eliminado { get; private set; }

        public virtual ICollection<Compromisso> Compromissos { get; set; }

        public override bool EhValido()
        {
            var validator = new CompromissoTipoScope();
            ValidationResult = validator.Validate(this);

            if (ValidationResult.IsValid)
            {
                return true;
            }

            return false;
        }

        public static class Factory
        {
            /// <summary>
            /// Each read creates a new instance with the same fixed Guid, the name Padrão and
            /// OrangeRed as an ARGB integer.
            /// </summary>
            public static CompromissoTipo Padrao => new CompromissoTipo(Guid.Parse("d9c78f6f-6223-4210-9df2-313015d84a52"),
                                                               "Padrão", Color.OrangeRed.ToArgb());
        }

        /// <summary>
        /// Only callable inside this assembly; the type handler calls it before Atualizar.
        /// </summary>
        internal void Eliminar()
        {
            Eliminado = true;
        }
    }
}
