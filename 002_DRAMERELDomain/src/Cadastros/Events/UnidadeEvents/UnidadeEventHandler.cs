/*
 * Implements IHandler for UnidadeInseridoEvent, UnidadeAtualizadoEvent and UnidadeEliminadoEvent,
 * giving each event type its own Handle overload in a single class.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.UnidadeEvents;

public class UnidadeEventHandler 
    : IHandler<UnidadeInseridoEvent>
    , IHandler<UnidadeAtualizadoEvent>
    , IHandler<UnidadeEliminadoEvent>
{
    public void Handle(UnidadeInseridoEvent message)
    {
    }

    public void Handle(UnidadeAtualizadoEvent message)
    {
    }

    public void Handle(UnidadeEliminadoEvent message)
    {
    }
}
