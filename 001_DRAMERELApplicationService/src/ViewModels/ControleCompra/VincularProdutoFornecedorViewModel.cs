/*
 * Links a product to a supplier, recording the supplier's own code for the product and a
 * FracaoVenda decimal.
 */
using System;


namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class VincularProdutoFornecedorViewModel
    {
        public Guid FornecedorId { get; set; }
        public Guid ProdutoId { get; set; }
        public String CodigoProdutoFornecedor { get; set; }
        public decimal FracaoVenda { get; set; }
    }
}
