/*
 * Note child of a Manifestacao, keyed by the parent's id. It holds the issuer's CNPJ as a CPFCNPJ
 * value, plus the state registration, name, total, digest, note situation and manifestation
 * status. Its values are fixed once built.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Manifesto.Enums;
using System;

namespace DRAMEREL.Domain.Manifesto.Entities
{
    public class ManifestacaoNFe
    {
        protected ManifestacaoNFe() { }

        public ManifestacaoNFe(Guid manifestacaoId, CPFCNPJ cnpj, string iE, string emitente, decimal totalNota, string digestValue, EManifestoSituacaoNota situacaoNota, EManifestoStatusDocumento situacaoManifesto, bool downloadXml)
        {
            ManifestacaoId = manifestacaoId;
            Cnpj = cnpj;
            IE = iE;
            Emitente = emitente;
            TotalNota = totalNota;
            DigestValue = digestValue;
            SituacaoNota = situacaoNota;
            SituacaoManifesto = situacaoManifesto;
            DownloadXml = downloadXml;
        }

        public Guid ManifestacaoId { get; private set; }
        public CPFCNPJ Cnpj { get; private set; }
        public string IE { get; private set; }
        public string Emitente { get; private set; }
        public decimal TotalNota { get; private set; }
        public string DigestValue { get; private set; }
        public EManifestoSituacaoNota SituacaoNota { get; private set; }
        public EManifestoStatusDocumento SituacaoManifesto { get; private set; }
        /// <summary>
        /// True when the source command had non-empty purchase XML. Combined with a purchase that
        /// is not yet launched, it makes the handler send a backup command.
        /// </summary>
        public bool DownloadXml { get; private set; }

        public virtual Manifestacao Manifestacao { get; set; }
    }
}
