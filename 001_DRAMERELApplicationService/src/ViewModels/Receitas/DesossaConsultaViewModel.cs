/*
 * Carries one deboning search row for display: who posted it and when, the piece and its weight,
 * and the ids of its stock movements.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// One row of the deboning search.
    /// </summary>
    public class DesossaConsultaViewModel
    {
        public Guid LancamentoId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }
        /// <summary>
        /// The piece's outgoing and the cuts' incoming stock movements.
        /// </summary>
        public Guid MovimentacaoPecaId { get; set; }
        public Guid MovimentacaoCorteId { get; set; }
        public string NomeUsuario { get; set; }
        public string NomePeca { get; set; }
        public decimal PesoPeca { get; set; }
    }
}
