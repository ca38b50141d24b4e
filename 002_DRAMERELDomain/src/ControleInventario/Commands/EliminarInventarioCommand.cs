/*
 * A command carrying only a Guid, which is fixed at construction and read-only from outside.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleInventario.Commands;

public class EliminarInventarioCommand : Command
{
    public EliminarInventarioCommand(Guid id)
    {
        Id = id;
    }

    public Guid Id { get; private set; }
}
