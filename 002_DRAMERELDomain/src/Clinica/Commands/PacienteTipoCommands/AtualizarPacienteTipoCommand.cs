/*
 * Carries the same data as InserirPacienteTipoCommand; the constructor just forwards id and
 * nomeTipo to the base.
 */
using System;
using DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands
{
    public class AtualizarPacienteTipoCommand : InserirPacienteTipoCommand
    {
        public AtualizarPacienteTipoCommand(Guid id, string nomeTipo) : base(id, nomeTipo)
        {
        }
    }
}
