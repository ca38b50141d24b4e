/*
 * Same data as InserirRacaCommand: id and nomeRaca go straight to the base constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Clinica.Commands.RacaCommands
{
    public class AtualizarRacaCommand : InserirRacaCommand
    {
        public AtualizarRacaCommand(Guid id, string nomeRaca) : base(id, nomeRaca)
        {
        }
    }
}
