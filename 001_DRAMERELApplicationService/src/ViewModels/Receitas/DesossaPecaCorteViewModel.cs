using System;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// One cut of a piece: the product it becomes, its share of the piece and, when a piece is
    /// deboned, its weight.
    /// </summary>
    public class DesossaPecaCorteViewModel
    {
        public Guid ProdutoId { get; set; }
        public decimal Porcentagem { get; set; }
        public decimal Peso { get; set; }
    }
}
