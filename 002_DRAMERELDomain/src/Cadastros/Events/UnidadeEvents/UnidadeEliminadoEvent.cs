/*
 * Event subclass whose only logic is storing the given id in the inherited Id.
 */
using Include.Core.Messages;

namespace DRAMEREL.Domain.Cadastros.Events.UnidadeEvents
{
    public class UnidadeEliminadoEvent : BaseUnidadeEvent
    {
        public UnidadeEliminadoEvent(string id)
        {
            Id = id;
        }
    }
}
