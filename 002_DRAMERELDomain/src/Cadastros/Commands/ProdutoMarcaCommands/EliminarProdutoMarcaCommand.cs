/*
 * Command for removing a product brand, carrying nothing but the brand's Guid.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;

public class EliminarProdutoMarcaCommand : Command
{
    public EliminarProdutoMarcaCommand(System.Guid id)
    {
        Id = id;
    }

    public System.Guid Id { get; private set; }
}
