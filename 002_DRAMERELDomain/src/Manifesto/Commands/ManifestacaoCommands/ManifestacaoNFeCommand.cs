/*
 * Note variant of the base command, carrying the issuer and note data. The handler wraps Cnpj in a
 * CPFCNPJ value and copies the remaining fields into a ManifestacaoNFe. It uses XmlCompra twice:
 * whether it is non-empty sets DownloadXml, and its content goes into the backup command.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using DRAMEREL.Domain.Manifesto.Enums;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoNFeCommand : ManifestacaoCommand
    {
        public ManifestacaoNFeCommand(long nsu, string chaveAcesso, DateTime dataEmissao, DateTime dataAutorizaco, EFiscalTipoOperacao tipoNota, bool compraLancada, byte empresaId, string cnpj, string iE, string emitente, decimal totalNota, string digestValue, EManifestoSituacaoNota situacaoNota, EManifestoStatusDocumento situacaoManifesto, string xmlCompra) : base(nsu, chaveAcesso, dataEmissao, dataAutorizaco, tipoNota, compraLancada, empresaId)
        {
            Cnpj = cnpj;
            IE = iE;
            Emitente = emitente;
            TotalNota = totalNota;
            DigestValue = digestValue;
            SituacaoNota = situacaoNota;
            SituacaoManifesto = situacaoManifesto;
            XmlCompra = xmlCompra;
        }

        public string Cnpj { get; private set; }
        public string IE { get; private set; }
        public string Emitente { get; private set; }
        public decimal TotalNota { get; private set; }
        public string DigestValue { get; private set; }
        public EManifestoSituacaoNota SituacaoNota { get; private set; }
        public EManifestoStatusDocumento SituacaoManifesto { get; private set; }
        /// <summary>
        /// May be null or empty; either case sets DownloadXml to false and suppresses the backup
        /// request.
        /// </summary>
        public string XmlCompra { get; private set; }
    }
}
