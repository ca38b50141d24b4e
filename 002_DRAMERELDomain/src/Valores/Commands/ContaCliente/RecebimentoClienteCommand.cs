/*
 * Describes a client payment: the posting and person ids, the due items being settled and the
 * payment values. Both lists start empty, so callers can Add to them without a null check.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.ContaCliente
{
    public class RecebimentoClienteCommand : Command
    {
        public RecebimentoClienteCommand(Guid lancamentoId, Guid pessoaId)
        {
            LancamentoId = lancamentoId;
            PessoaId = pessoaId;
            Vencimentos = new List<ContaClienteVencimentoCommand>();
            Pagamentos = new List<BaseFinanceiroValorCommand>();
        }

        public Guid LancamentoId { get; private set; }
        public Guid PessoaId { get; private set; }
        public List<ContaClienteVencimentoCommand> Vencimentos { get; private set; }
        public List<BaseFinanceiroValorCommand> Pagamentos { get; private set; }

        /// <summary>
        /// Replaces the whole Pagamentos list with the one passed in rather than appending to it.
        /// Earlier entries are dropped, and passing null leaves Pagamentos null.
        /// </summary>
        public void AdicionarFinanceiroValor(List<BaseFinanceiroValorCommand> valores)
        {
            Pagamentos = valores;
        }
    }
}
