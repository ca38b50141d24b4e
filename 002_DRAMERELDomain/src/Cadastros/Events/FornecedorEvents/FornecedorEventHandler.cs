/*
 * Implements IHandler once for each supplier event type, giving one Handle overload each for the
 * inserted, updated and eliminated events. Each overload returns without reading its message or
 * changing any state.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.FornecedorEvents;

public class FornecedorEventHandler : IHandler<FornecedorInseridoEvent>,
    IHandler<FornecedorAtualizadoEvent>,
    IHandler<FornecedorEliminadoEvent>
{
    /// <summary>
    ///     Lidar com evento de FornecedorInseridoEvent.
    /// </summary>
    /// <param name="message">Evento de Mensagem</param>
    public void Handle(FornecedorInseridoEvent message)
    {

    }

    public void Handle(FornecedorAtualizadoEvent message)
    {
    }

    public void Handle(FornecedorEliminadoEvent message)
    {
    }
}
