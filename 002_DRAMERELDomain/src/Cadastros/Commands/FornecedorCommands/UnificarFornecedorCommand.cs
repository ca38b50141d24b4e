/*
 * Names two suppliers by Guid, the one to keep and the one to remove. FornecedorCommandHandler
 * rejects the pair when both ids are equal and otherwise merges the second into the first.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
    public class UnificarFornecedorCommand : Command
    {
        public UnificarFornecedorCommand(Guid corretoFornecedorId, Guid eliminarFornecedorId)
        {
            CorretoFornecedorId = corretoFornecedorId;
            EliminarFornecedorId = eliminarFornecedorId;
        }

        public Guid CorretoFornecedorId { get; private set; }
        public Guid EliminarFornecedorId { get; private set; }
    }
}
