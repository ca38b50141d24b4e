/*
 * Describes one card brand (CartaoBandeiraId) for an acquirer (AdquirenteId) and collects the
 * plans that belong to it. Callers add plans through AdicionarPlanos and read them back through
 * Planos.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirenteBandeiraCommand : Command
    {
        public AdquirenteBandeiraCommand(Guid id, Guid adquirenteId, byte cartaoBandeiraId)
        {
            Id = id;
            AdquirenteId = adquirenteId;
            CartaoBandeiraId = cartaoBandeiraId;

            _planos = new List<AdquirenteBandeiraPlanoCommand>();
        }

        public Guid Id { get; private set; }
        public Guid AdquirenteId { get; private set; }
        public byte CartaoBandeiraId { get; private set; }

        protected List<AdquirenteBandeiraPlanoCommand> _planos { get; set; }
        /// <summary>
        /// Planos wraps _planos in a read-only view, so callers can only add through
        /// AdicionarPlanos. The protected setter is empty, so anything assigned to it is discarded.
        /// </summary>
        public IReadOnlyCollection<AdquirenteBandeiraPlanoCommand> Planos { get { return _planos.AsReadOnly(); } protected set { } }

        public void AdicionarPlanos(IList<AdquirenteBandeiraPlanoCommand> planos)
        {
            // AddRange keeps duplicates and preserves order. A null list throws
            // ArgumentNullException.
            _planos.AddRange(planos);
        }
    }
}
