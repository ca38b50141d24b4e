using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// A product line shown when viewing a sale, order ticket, quote, purchase, stock movement or
    /// invoice; mapped from ProdutoVisualizaViewCommand.
    /// </summary>
    public class ProdutoVisualizaViewModel
    {
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
        public decimal TotalBruto { get; set; }
        public DateTime? DataAbastecimento { get; set; }
        public string NomeFuncionario { get; set; }
        public string Observacao { get; set; }
        public decimal FatorEstoqueUnitario { get; set; }
        public decimal PrecoCusto { get; set; }
    }
}
