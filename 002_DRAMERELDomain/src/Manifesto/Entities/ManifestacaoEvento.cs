/*
 * Event child of a Manifestacao, keyed by the parent's id, storing the event type and text taken
 * from a ManifestacaoEventoCommand. Its values are fixed after construction.
 */
using System;

namespace DRAMEREL.Domain.Manifesto.Entities
{
    public class ManifestacaoEvento
    {
        protected ManifestacaoEvento() { }

        public ManifestacaoEvento(Guid manifestacaoId, string tipoEvento, string texto)
        {
            ManifestacaoId = manifestacaoId;
            TipoEvento = tipoEvento;
            Texto = texto;
        }

        public Guid ManifestacaoId { get; private set; }
        public string TipoEvento { get; private set; }
        public string Texto { get; private set; }

        public virtual Manifestacao Manifestacao { get; set; }
    }
}
