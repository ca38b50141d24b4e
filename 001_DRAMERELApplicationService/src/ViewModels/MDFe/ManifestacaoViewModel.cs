/*
 * One listed note with its manifestation state: access key, number, issuer CNPJ and name, emission
 * and authorization dates, total, note situation and manifestation status, plus the DownloadXml,
 * CompraLancada and Marca flags.
 */
using System;
using DRAMEREL.Domain.Manifesto.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.MDFe
{
    public class ManifestacaoViewModel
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
        public bool Marca { get; set; }
    }
}
