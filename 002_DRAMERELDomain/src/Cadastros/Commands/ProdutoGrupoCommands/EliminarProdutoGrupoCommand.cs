/*
 * Command for removing a product group; the constructor stores the Guid in the Id inherited from
 * BaseProdutoGrupoCommand.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;

public class EliminarProdutoGrupoCommand : BaseProdutoGrupoCommand
{
    public EliminarProdutoGrupoCommand(System.Guid id)
    {
        Id = id;
    }
}
