/*
 * Packages one Guid as a Command; Id has a private setter, so only this class can assign it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoValorCommands
{
    public class EliminarObjetoValorCommand : Command {
        public EliminarObjetoValorCommand(Guid id) {
            this.Id = id;
        }

        public Guid Id { get; private set; }
    }
}
