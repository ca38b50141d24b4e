/*
 * Client removal event whose constructor sets nothing, so every inherited field stays null.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ClienteEvents;

public class ClienteEliminadoEvent : BaseClienteEvent
{
    public ClienteEliminadoEvent()
    {
    }
}
