/*
 * Employee insertion event with no payload; its constructor assigns nothing.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FuncionarioEvents;

public class FuncionarioInseridoEvent : BaseFuncionarioEvent
{
    public FuncionarioInseridoEvent()
    {
    }
}
