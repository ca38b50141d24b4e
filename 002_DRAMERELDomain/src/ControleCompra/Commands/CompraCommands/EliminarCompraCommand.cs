using DRAMEREL.Domain.Core.Commands;


namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

/// <summary>
/// Command para eliminar uma compra.
/// </summary>
public class EliminarCompraCommand : Command
{

    public EliminarCompraCommand(Guid id)
    {
        Id = id;
    }

    /// <summary>
    /// Fixed at construction, so the target purchase cannot change afterwards.
    /// </summary>
    public Guid Id { get; private set; }
}
