/*
 * Criteria for listing movements: a required start and end date and an optional group id. All are
 * fixed at construction.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands
{
    public class MovimentacaoConsultaFiltroCommand
    {
        public MovimentacaoConsultaFiltroCommand(DateTime dataInicial, DateTime dataFinal, Guid? movimentacaoGrupoId)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            MovimentacaoGrupoId = movimentacaoGrupoId;
        }

        public DateTime DataInicial { get; private set; }
        public DateTime DataFinal { get; private set; }
        public Guid? MovimentacaoGrupoId { get; private set; }
    }
}
