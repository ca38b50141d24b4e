/*
 * Command for removing a product model, identified only by the Guid it carries.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;

public class EliminarProdutoModeloCommand : Command
{
    public EliminarProdutoModeloCommand(System.Guid id)
    {
        Id = id;
    }

    public System.Guid Id { get; private set; }
}
