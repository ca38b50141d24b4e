/*
 * Carries the search criteria for closed sessions: a company, an optional date range and an
 * optional employee, all set once through the constructor.
 */
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class CaixaProcuraFiltroCommand
    {
        public CaixaProcuraFiltroCommand(byte empresaId, DateTime? dataInicial, DateTime? dataFinal, Guid? funcionarioId)
        {
            EmpresaId = empresaId;
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            FuncionarioId = funcionarioId;
        }

        public byte EmpresaId { get; private set; }
        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public Guid? FuncionarioId { get; private set; }
    }
}
