/*
 * Search criteria of Id, Natureza and Operacao. Unlike the other commands here it does not derive
 * from Command, and its protected parameterless constructor leaves all three properties at their
 * defaults.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands
{
    public class FiscalNaturezaProcuraCommand
    {

        protected FiscalNaturezaProcuraCommand()
        {
        }

        public FiscalNaturezaProcuraCommand(Guid id, string natureza, EFiscalTipoOperacao operacao)
        {
            Id = id;
            Natureza = natureza;
            Operacao = operacao;
        }

        public Guid Id { get; private set; }
        public string Natureza { get; private set; }
        public EFiscalTipoOperacao Operacao { get; private set; }
    }
}
