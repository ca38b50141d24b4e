/*
 * One product line of an inventory count, with totals at cost and at sale price.
 */
using AutoMapper;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleInventario
{
    public class InventarioProdutoViewModel 
    {
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public string UnidadeId { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
        /// <summary>
        /// Computed on each read and never stored. For example, 2.5 × 4.00 gives 10.00. TotalVenda
        /// works the same way with PrecoVenda.
        /// </summary>
        public decimal Total { get { return Quantidade * Preco; } }
        public decimal PrecoVenda { get; set; }
        public decimal TotalVenda { get { return Quantidade * PrecoVenda; } }
    }
}
