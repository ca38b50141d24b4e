/*
 * Command for removing a product extra-information record, identified only by the Guid it carries.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;

public class EliminarProdutoInformacaoExtraCommand : Command
{
    public EliminarProdutoInformacaoExtraCommand(System.Guid id)
    {
        Id = id;
    }

    public System.Guid Id { get; private set; }
}
