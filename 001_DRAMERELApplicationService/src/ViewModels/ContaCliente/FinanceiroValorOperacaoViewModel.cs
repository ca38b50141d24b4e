/*
 * Holds one financial entry's id and entry date, plus an employee name.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ContaCliente
{
    public class FinanceiroValorOperacaoViewModel
    {
        public Guid LancamentoId { get; set; }
        public DateTime DataLancamento { get; set; }
        public string FuncionarioNome { get; set; }
    }
}
