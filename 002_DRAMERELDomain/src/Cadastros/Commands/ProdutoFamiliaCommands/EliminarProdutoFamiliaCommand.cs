/*
 * Command carrying only a Guid, assigned once in the constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoFamiliaCommands
{
    public class EliminarProdutoFamiliaCommand : Command
    {
        public EliminarProdutoFamiliaCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter means code outside this class cannot change Id.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
