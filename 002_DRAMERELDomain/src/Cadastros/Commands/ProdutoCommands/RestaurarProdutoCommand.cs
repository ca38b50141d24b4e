/*
 * Command message carrying a single Guid identifier, which only the constructor sets.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class RestaurarProdutoCommand : Command
    {
        public RestaurarProdutoCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter stops code outside this class from reassigning the identifier.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
