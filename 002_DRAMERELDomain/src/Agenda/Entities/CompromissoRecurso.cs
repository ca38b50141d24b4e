/*
 * Resource an appointment can be assigned to, holding a name, a color stored as an ARGB integer
 * and a soft-delete flag. EhValido fills ValidationResult from CompromissoRecursoScope; Factory
 * supplies a fixed default resource.
 */
using DRAMEREL.Domain.Agenda.Scopes;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAMEREL.Domain.Agenda.Entities
{
    public class CompromissoRecurso : Entity
    {
        public CompromissoRecurso(Guid id, string nomeRecurso, int cor)
        {
            Id = id;
            NomeRecurso = nomeRecurso;
            Cor = cor;
        }

        public string NomeRecurso { get; private set; }
        public int Cor { get; private set; }

        public bool Eliminado { get; private set; }

        public virtual ICollection<Compromisso> Compromissos { get; set; }

        public override bool EhValido()
        {
            var validator = new CompromissoRecursoScope();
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
            /// Expression-bodied, so each access builds a new instance with the same fixed Guid,
            /// the name GERAL and MediumSeaGreen as its ARGB value.
            /// </summary>
            public static CompromissoRecurso Padrao => new CompromissoRecurso(Guid.Parse("6f7f0c4e-ec8b-4b74-8f4d-9d0e4c1c1b2b"),
                                                               "GERAL", Color.MediumSeaGreen.ToArgb());
        }

        /// <summary>
        /// Internal, so only code in this assembly can set the flag.
        /// </summary>
        internal void Eliminar()
        {
            Eliminado = true;
        }
    }
}
