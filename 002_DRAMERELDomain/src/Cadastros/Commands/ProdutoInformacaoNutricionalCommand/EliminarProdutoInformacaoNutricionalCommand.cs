/*
 * Command for removing a product nutrition-information record, identified only by its Guid.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;

public class EliminarProdutoInformacaoNutricionalCommand : Command
{
    public EliminarProdutoInformacaoNutricionalCommand(System.Guid id)
    {
        Id = id;
    }

    /// <summary>
    /// The private setter lets only this class change Id after construction.
    /// </summary>
    public System.Guid Id { get; private set; }
}
