/*
 * Carries one Uf's IBPTax header plus its Ncms rows. The constructor sets only the header, in the
 * order uf, versao, chave, fonte; the IBPTax entity's order is uf, fonte, versao, chave.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleFiscal.Commands.IbpTaxCommands
{
    public class InserirIbpTaxCommand : Command
    {

        public InserirIbpTaxCommand(string uf, string versao, string chave, string fonte, DateTime dataVencimento)
        {
            Uf = uf;
            Versao = versao;
            Chave = chave;
            Fonte = fonte;
            DataVencimento = dataVencimento;
        }

        public string Uf { get; private set; }

        public string Versao { get; private set; }

        public string Chave { get; private set; }

        public string Fonte { get; private set; }
        public DateTime DataVencimento { get; private set; }
        /// <summary>
        /// Ncms has a public setter and no default, so callers must assign it before the handler
        /// iterates it.
        /// </summary>
        public List<IbpTaxNcmCommand> Ncms { get; set; }
    }
}
