/*
 * Holds the posting id, posting date and employee name for one financial operation; a plain
 * read-only holder that does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class FinanceiroValorOperacaoViewCommand
    {
        public FinanceiroValorOperacaoViewCommand(Guid lancamentoId, DateTime dataLancamento, string funcionarioNome)
        {
            LancamentoId = lancamentoId;
            DataLancamento = dataLancamento;
            FuncionarioNome = funcionarioNome;
        }

        public Guid LancamentoId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public string FuncionarioNome { get; private set; }
    }
}
