/*
 * Carries one Guid as a Command; Id is assigned only inside this class, by the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands
{
    public class EliminarOrcamentoCommand : Command {
         public EliminarOrcamentoCommand(Guid id) {
            this.Id = id;
        }

        public Guid Id { get; private set; }
    }
}
