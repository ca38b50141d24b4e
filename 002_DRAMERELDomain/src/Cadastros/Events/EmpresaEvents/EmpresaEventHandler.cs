using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.EmpresaEvents;

/// <summary>
/// Receives the company inserted, updated and license events. No Handle body does any work in this
/// class.
/// </summary>
public class EmpresaEventHandler : IHandler<EmpresaInseridaEvent>,
    IHandler<EmpresaAtualizadaEvent>,
    IHandler<EmpresaLicencaAtualizadaEvent>
{
    /// <summary>
    ///     Lidar com evento de EmpresaInseridaEvent.
    /// </summary>
    /// <param name="message">Evento de Mensagem</param>
    public void Handle(EmpresaInseridaEvent message)
    {

    }

    public void Handle(EmpresaAtualizadaEvent message)
    {
    }

    public void Handle(EmpresaLicencaAtualizadaEvent message)
    {
    }
}
