/*
 * Command object that carries nothing but the Guid passed to its constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
    public class EliminarFornecedorCommand : Command
    {
        public EliminarFornecedorCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Private setter, so only the constructor assigns this value.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
