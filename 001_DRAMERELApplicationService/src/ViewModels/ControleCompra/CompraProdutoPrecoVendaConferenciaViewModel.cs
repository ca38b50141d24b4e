/*
 * Holds one purchased product for a sale-price check: quantity, price, gross total and cost, with
 * one entry per price table.
 */
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraProdutoPrecoVendaConferenciaViewModel
    {
        public System.Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
        public decimal TotalBruto { get; set; }        
        public decimal PrecoCusto { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add tables without a null check.
        /// </summary>
        public List<CompraProdutoPrecoVendaConferenciaTabelaViewModel> Tabelas { get; set; } = new List<CompraProdutoPrecoVendaConferenciaTabelaViewModel>();
    }
}
