/*
 * Abstract base for employee events that declares no data beyond what Event provides.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FuncionarioEvents;

public abstract class BaseFuncionarioEvent : Core.Events.Event
{
    protected BaseFuncionarioEvent()
    {
    }
}
