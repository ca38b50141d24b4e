using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.CidadeEvents;

/// <summary>
/// Receives the city inserted, updated and removed events. No Handle body does any work.
/// </summary>
public class CidadeEventHandler : IHandler<CidadeInseridaEvent>,
    IHandler<CidadeAtualizadaEvent>,
    IHandler<CidadeEliminadaEvent>
{
    /// <summary>
    ///     Lidar com evento de CidadeInseridaEvent.
    /// </summary>
    /// <param name="message">Evento de Mensagem</param>
    public void Handle(CidadeInseridaEvent message)
    { }

    public void Handle(CidadeAtualizadaEvent message)
    {
    }

    public void Handle(CidadeEliminadaEvent message)
    {
    }
}
