using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ClienteEvents;

/// <summary>
/// Receives the three customer events. The Handle bodies are empty, so these events have no effect
/// here.
/// </summary>
public class ClienteEventHandler : IHandler<ClienteInseridoEvent>,
    IHandler<ClienteAtualizadoEvent>,
    IHandler<ClienteEliminadoEvent>
{
    /// <summary>
    ///     Lidar com evento de ClienteInseridoEvent.
    /// </summary>
    /// <param name="message">Evento de Mensagem</param>
    public void Handle(ClienteInseridoEvent message)
    {

    }

    public void Handle(ClienteAtualizadoEvent message)
    {
    }

    public void Handle(ClienteEliminadoEvent message)
    {
    }
}
