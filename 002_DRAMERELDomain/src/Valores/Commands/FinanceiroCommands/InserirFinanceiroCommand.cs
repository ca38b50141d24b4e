/*
 * Request to insert a financial record, filling the base fields with company, posting and person
 * ids, posting date, history text, account type and document.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class InserirFinanceiroCommand : BaseFinanceiroCommand
    {
        public InserirFinanceiroCommand(Guid id, byte empresaId, Guid lancamentoId, Guid pessoaId, DateTime dataLancamento, string historico, ETipoConta conta, string documento)
        {
            Id = id;
            EmpresaId = empresaId;
            LancamentoId = lancamentoId;
            PessoaId = pessoaId;
            DataLancamento = dataLancamento;
            Historico = historico;
            Conta = conta;
            Documento = documento;
        }
    }
}
