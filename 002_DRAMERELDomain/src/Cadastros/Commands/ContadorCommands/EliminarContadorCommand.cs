/*
 * Wraps one Guid in a Command, set when the command is built.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ContadorCommands;

public class EliminarContadorCommand : Command
{
    public EliminarContadorCommand(Guid id)
    {
        Id = id;
    }
    /// <summary>
    /// The private setter keeps code outside this class from changing Id.
    /// </summary>
    public Guid Id { get; private set; }
}
