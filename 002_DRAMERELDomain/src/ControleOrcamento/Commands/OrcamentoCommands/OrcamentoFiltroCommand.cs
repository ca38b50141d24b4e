/*
 * Immutable set of optional criteria for searching budgets: a date range plus client and employee
 * ids, each null when not given.
 */
using System;

namespace DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands
{
    public class OrcamentoFiltroCommand
    {
        public OrcamentoFiltroCommand(DateTime? dataInicial, DateTime? dataFinal, 
                                      Guid?    clienteId,    Guid?     funcionarioId)
        {
            // Values are stored as given, with no check that DataInicial comes before DataFinal.
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
        }

        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public Guid? ClienteId { get; private set; }
        public Guid? FuncionarioId { get; private set; }
    }
}
