/*
 * Read-only row describing one value in a client's history: the financial record and value ids,
 * optional sale, coupon and invoice numbers, the posting, due and operation dates, the amount and
 * the employee name.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaCliente
{
    public class HistoricoValoresDoClienteViewCommand
    {
        /// <summary>
        /// Lets derived types create an instance without arguments; every property then keeps its
        /// default value until that type sets it.
        /// </summary>
        protected HistoricoValoresDoClienteViewCommand() { }

        public HistoricoValoresDoClienteViewCommand(Guid financeiroId, Guid financeiroValorId, Guid? vendaId, int? cupom, int? numeroNota, DateTime dataLancamento, DateTime dataVencimento, DateTime dataOperacao, decimal valor, string funcionario)
        {
            FinanceiroId = financeiroId;
            FinanceiroValorId = financeiroValorId;
            VendaId = vendaId;
            Cupom = cupom;
            NumeroNota = numeroNota;
            DataLancamento = dataLancamento;
            DataVencimento = dataVencimento;
            DataOperacao = dataOperacao;
            Valor = valor;
            Funcionario = funcionario;
        }

        /// <summary>
        /// Cupom, NumeroNota and VendaId are nullable, so any of them may be absent for a row.
        /// </summary>
        public int? Cupom { get; private set; }
        public int? NumeroNota { get; private set; }
        public Guid FinanceiroId { get; private set; }
        public Guid FinanceiroValorId { get; private set; }
        public Guid? VendaId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public DateTime DataVencimento { get; private set; }
        public DateTime DataOperacao { get; private set; }
        public decimal Valor { get; private set; }
        public string Funcionario { get; private set; }
    }
}
