/*
 * Holds the criteria for filtering receivables: a company id and optional from/to ranges for
 * posting and due dates. Each date is nullable so a bound can be left unset. Every property has a
 * public setter, so the filter can be adjusted after construction.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaCliente
{
    public class ContaReceberFiltroCommand
    {
        public ContaReceberFiltroCommand(byte empresaId, DateTime? dataLancamentoInicial, DateTime? dataLancamentoFinal, DateTime? dataVencimentoInicial, DateTime? dataVencimentoFinal)
        {
            EmpresaId = empresaId;
            DataLancamentoInicial = dataLancamentoInicial;
            DataLancamentoFinal = dataLancamentoFinal;
            DataVencimentoInicial = dataVencimentoInicial;
            DataVencimentoFinal = dataVencimentoFinal;
        }

        public byte EmpresaId { get; set; }
        public DateTime? DataLancamentoInicial { get; set; }
        public DateTime? DataLancamentoFinal { get; set; }
        public DateTime? DataVencimentoInicial { get; set; }
        public DateTime? DataVencimentoFinal { get; set; }
    }
}
