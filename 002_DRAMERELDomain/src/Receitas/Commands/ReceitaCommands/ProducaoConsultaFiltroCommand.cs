/*
 * Filter for production queries. Both date bounds and the recipe id are nullable, so any of them
 * may be left unset independently.
 */
using System;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class ProducaoConsultaFiltroCommand
    {
        public ProducaoConsultaFiltroCommand(DateTime? dataInicial, DateTime? dataFinal, Guid? receitaId)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            ReceitaId = receitaId;
        }

        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public Guid? ReceitaId { get; private set; }
    }
}
