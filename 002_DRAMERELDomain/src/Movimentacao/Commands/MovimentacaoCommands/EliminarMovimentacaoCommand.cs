/*
 * Wraps one Guid in a Command subclass.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;

public class EliminarMovimentacaoCommand : Command
{
    public EliminarMovimentacaoCommand(System.Guid id)
    {
        Id = id;
    }
    /// <summary>
    /// Private setter: the Guid cannot change after construction.
    /// </summary>
    public System.Guid Id { get; private set; }
}
