/*
 * Wraps one Guid in a Command subclass.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;

public class EliminarAdquirenteCommand : Command
{
    public EliminarAdquirenteCommand(Guid id)
    {
        Id = id;
    }
    /// <summary>
    /// Private setter: only the constructor assigns the Guid.
    /// </summary>
    public Guid Id { get; private set; }
}
