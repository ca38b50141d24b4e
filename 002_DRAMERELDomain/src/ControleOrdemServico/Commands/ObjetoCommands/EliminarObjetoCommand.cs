/*
 * Wraps a single Guid in a Command subtype; the private setter leaves Id read-only to callers.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoCommands
{
    public class EliminarObjetoCommand : Command {
        public EliminarObjetoCommand(Guid id) {
            this.Id = id;
        }

        public Guid Id { get; private set; }
    }
}
