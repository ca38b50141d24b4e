/*
 * Command pairing a fiscal record's FiscalId with a new EFiscalSituacaoDocumento value; private
 * setters fix both at construction.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public class AtualizarSituacaoFiscalNota : Command
    {
        public AtualizarSituacaoFiscalNota(Guid fiscalId, EFiscalSituacaoDocumento situacao)
        {
            FiscalId = fiscalId;
            Situacao = situacao;
        }

        public Guid FiscalId { get; private set; }
        public EFiscalSituacaoDocumento Situacao { get; private set; }
    }
}
