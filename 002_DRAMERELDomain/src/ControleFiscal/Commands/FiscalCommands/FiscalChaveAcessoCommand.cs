/*
 * Command carrying a fiscal record's FiscalId with ChaveAcesso, DataAutorizacao, Protocolo and
 * DigestValue. Unlike AtualizarFiscalChaveAcessoCommand it has no DataNota, LoteProtocolo or
 * ConteudoXml, and its private setters fix each value at construction.
 */
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public class FiscalChaveAcessoCommand : Core.Commands.Command
    {
        public FiscalChaveAcessoCommand(Guid fiscalId, string chaveAcesso, DateTime dataAutorizacao, string protocolo, string digestValue)
        {
            FiscalId = fiscalId;
            ChaveAcesso = chaveAcesso;
            DataAutorizacao = dataAutorizacao;
            Protocolo = protocolo;
            DigestValue = digestValue;
        }

        public Guid FiscalId { get; private set; }
        public string ChaveAcesso { get; private set; }
        public DateTime DataAutorizacao { get; private set; }
        public string Protocolo { get; private set; }
        public string DigestValue { get; private set; }
    }
}
