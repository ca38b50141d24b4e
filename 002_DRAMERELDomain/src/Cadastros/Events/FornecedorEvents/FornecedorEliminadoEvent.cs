/*
 * Supplier removal event whose constructor sets nothing, so every inherited field stays null.
 */
namespace DRAMEREL.Domain.Cadastros.Events.FornecedorEvents;

public class FornecedorEliminadoEvent : BaseFornecedorEvent
{
    public FornecedorEliminadoEvent()
    {
    }
}
