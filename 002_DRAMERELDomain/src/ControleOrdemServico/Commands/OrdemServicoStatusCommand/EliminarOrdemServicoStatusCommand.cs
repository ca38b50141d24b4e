/*
 * A command whose only own state is a Guid Id, fixed by the constructor because the setter is
 * private.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoStatusCommand
{
    public class EliminarOrdemServicoStatusCommand : Command
    {
        public Guid Id { get; private set; }

        public EliminarOrdemServicoStatusCommand(Guid id)
        {
            Id = id;
        }
    }
}
