/*
 * Employee removal event with no payload; its constructor assigns nothing.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FuncionarioEvents;

public class FuncionarioEliminadoEvent : BaseFuncionarioEvent
{
    public FuncionarioEliminadoEvent()
    {
    }
}
