/*
 * Holds query inputs and result rows for boning runs. The filter takes an optional piece id plus a
 * date period. The result row pairs a run's lancamento id and date with both stock movement ids,
 * the user name, the piece name and the weight.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class DesossaConsultaFiltroCommand
    {
        public DesossaConsultaFiltroCommand(Guid? desossaPecaId)
        {
            DesossaPecaId = desossaPecaId;
        }

        public Guid? DesossaPecaId { get; private set; }

        public PeriodoDatasCommand Periodo { get; set; }
    }

    public class DesossaConsultaViewCommand
    {
        public Guid LancamentoId { get; set; }
        public DateTime DataLancamento { get; set; }

        public Guid MovimentacaoPecaId { get; set; }

        public Guid MovimentacaoCorteId { get; set; }

        public string NomeUsuario { get; set; }

        public string NomePeca { get; set; }

        public decimal PesoPeca { get; set; }
    }
}
