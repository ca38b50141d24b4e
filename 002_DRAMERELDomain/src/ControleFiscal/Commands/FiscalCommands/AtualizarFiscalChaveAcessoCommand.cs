/*
 * Plain data command carrying a fiscal record's FiscalId with ChaveAcesso, Protocolo, DataNota,
 * DataAutorizacao, DigestValue, LoteProtocolo and ConteudoXml; compared with
 * FiscalChaveAcessoCommand it adds DataNota, LoteProtocolo and ConteudoXml.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public class AtualizarFiscalChaveAcessoCommand : Command
    {

        /// <summary>
        /// Copies every argument without checks; the setters stay public, unlike most other
        /// commands here, so a holder can still change any value after construction.
        /// </summary>
        public AtualizarFiscalChaveAcessoCommand(Guid fiscalId, string chaveAcesso, string protocolo,
            DateTime dataNota, DateTime dataAutorizacao, string digestValue, string loteProtocolo, string conteudoXml)
        {
            FiscalId = fiscalId;
            ChaveAcesso = chaveAcesso;
            Protocolo = protocolo;
            DataNota = dataNota;
            DataAutorizacao = dataAutorizacao;
            DigestValue = digestValue;
            LoteProtocolo = loteProtocolo;
            ConteudoXml = conteudoXml;
        }

        public Guid FiscalId { get; set; }
        public string ChaveAcesso { get; set; }
        public string Protocolo { get; set; }
        public DateTime DataNota { get; set; }
        public DateTime DataAutorizacao { get; set; }
        public string DigestValue { get; set; }
        public string LoteProtocolo { get; set; }
        public string ConteudoXml { get; set; }

    }
}
