/*
 * A flat, settable row that combines fields of a Manifestacao, its note child and event text, with
 * ManifestacaoId pointing back to the stored record.
 */
using DRAMEREL.Domain.Manifesto.Enums;
using System;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoViewCommand
    {
        public Guid ManifestacaoId { get; set; }
        public string ChaveAcesso { get; set; }
        public string NumeroNota { get; set; }
        public string Cnpj { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataAutorizacao { get; set; }
        public decimal TotalNota { get; set; }
        public string Emitente { get; set; }
        public EManifestoSituacaoNota SituacaoNota { get; set; }
        public EManifestoStatusDocumento SituacaoManifesto { get; set; }
        public string Texto { get; set; }
        public bool DownloadXml { get; set; }
        public bool CompraLancada { get; set; }
    }
}
