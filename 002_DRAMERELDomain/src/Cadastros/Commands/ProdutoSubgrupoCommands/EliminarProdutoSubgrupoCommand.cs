/*
 * Command carrying one Guid identifier, set by the constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoSubgrupoCommands
{
    public class EliminarProdutoSubgrupoCommand : Command
    {
        public EliminarProdutoSubgrupoCommand(Guid id)
        {
            this.Id = id;
        }
        /// <summary>
        /// The setter is public, so callers can change the id after construction.
        /// </summary>
        public Guid Id { get; set; }

    }
}
