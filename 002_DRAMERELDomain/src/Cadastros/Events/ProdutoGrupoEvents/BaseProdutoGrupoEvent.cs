/*
 * Abstract base for product group events, holding Id, NomeGrupo and the PermiteLancarTotal flag,
 * all assignable only from derived classes.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoGrupoEvents
{
    public abstract class BaseProdutoGrupoEvent : Event
    {
        public Guid Id { get; protected set; }
        public string NomeGrupo { get; protected set; }
        public bool PermiteLancarTotal { get; protected set; }
    }
}
