/*
 * Implements IHandler once for each employee event type, giving one Handle overload each for the
 * inserted, updated and eliminated events. None of these events carries data, and each overload
 * returns without changing any state.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.FuncionarioEvents;

public class FuncionarioEventHandler : IHandler<FuncionarioInseridoEvent>,
    IHandler<FuncionarioAtualizadoEvent>,
    IHandler<FuncionarioEliminadoEvent>
{
    /// <summary>
    ///     Lidar com evento de FuncionarioInseridoEvent.
    /// </summary>
    /// <param name="message">Evento de Mensagem</param>
    public void Handle(FuncionarioInseridoEvent message)
    {

    }

    public void Handle(FuncionarioAtualizadoEvent message)
    {
    }

    public void Handle(FuncionarioEliminadoEvent message)
    {
    }
}
