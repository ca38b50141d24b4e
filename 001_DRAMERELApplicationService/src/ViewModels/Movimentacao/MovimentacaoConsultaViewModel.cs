/*
 * One row of a stock-movement query result: who entered it and when, its group, operation type,
 * note and total value.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Movimentacao
{
    public class MovimentacaoConsultaViewModel
    {
        public Guid MovimentacaoId { get; set; }

        public DateTime DataLancamento { get; set; }

        /// <summary>
        /// User and group names are nullable and may be absent in a row.
        /// </summary>
        public string? UsuarioNome { get; set; }

        public string? NomeGrupo { get; set; }

        public string? Observacao { get; set; }

        public EFiscalTipoOperacao Operacao { get; set; }

        public decimal Total { get; set; }
    }
}
