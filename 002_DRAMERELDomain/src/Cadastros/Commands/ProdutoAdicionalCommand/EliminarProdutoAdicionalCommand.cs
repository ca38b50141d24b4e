/*
 * Passes a single Guid as a Command, storing whatever value the constructor receives without
 * checking it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand
{
    public class EliminarProdutoAdicionalCommand : Command
    {
        public EliminarProdutoAdicionalCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
