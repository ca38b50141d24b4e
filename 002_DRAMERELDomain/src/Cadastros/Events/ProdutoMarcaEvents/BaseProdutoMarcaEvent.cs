/*
 * Abstract base for brand events, holding an Id and NomeMarca that only subclasses can assign.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoMarcaEvents
{
    public abstract class BaseProdutoMarcaEvent : Event
    {
        public Guid Id { get; protected set; }
        public string NomeMarca { get; protected set; }

    }
}
