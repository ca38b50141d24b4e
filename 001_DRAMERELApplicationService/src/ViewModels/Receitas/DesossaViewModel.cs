using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// One deboning: the piece and its weight going out of stock, the weighed cuts coming in. A
    /// stored deboning is keyed by its posting (LancamentoId) and keeps the ids of both stock
    /// movements.
    /// </summary>
    public class DesossaViewModel
    {
        public Guid LancamentoId { get; set; }
        public Guid DesossaPecaId { get; set; }
        public decimal PesoPeca { get; set; }
        public Guid MovimentacaoPecaId { get; set; }
        public Guid MovimentacaoCorteId { get; set; }
        public List<DesossaPecaCorteViewModel> Cortes { get; set; } = new List<DesossaPecaCorteViewModel>();
    }
}
