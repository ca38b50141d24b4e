/*
 * Employee update event with no payload; its constructor assigns nothing.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FuncionarioEvents;

public class FuncionarioAtualizadoEvent : BaseFuncionarioEvent
{
    public FuncionarioAtualizadoEvent()
    {
    }
}
