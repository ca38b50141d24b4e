/*
 * Abstract base for product events, carrying Id and NomeProduto, which only derived constructors
 * can set.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEvents
{
    public abstract class BaseProdutoEvent : Event
    {
        public Guid Id { get; protected set; }
        public string NomeProduto { get; protected set; }
    }
}
