/*
 * A command holding a single Guid identifier, set by the constructor and unchangeable outside the
 * class.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleMDFe.Commands.MDFeVeiculoCommands;

public class EliminarMDFeVeiculoCommand : Command
{
    public EliminarMDFeVeiculoCommand(Guid id)
    {
        Id = id;
    }

    public Guid Id { get; private set; }
}
