/*
 * Holds one item of a customer's purchase history, tying the item to its sale, product and
 * employee, with price and line total to two decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One item bought by a customer, with the sale it belongs to.
    /// </summary>
    public class VendaItemHistoricoViewModel
    {
        public Guid VendaId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }

        public Guid VendaItemId { get; set; }
        public Guid ProdutoId { get; set; }
        public string NomeFuncionario { get; set; }
        public string NomeProduto { get; set; }
        /// <summary>
        /// Decimal, so fractional quantities are kept; Total is stored, not computed from
        /// Quantidade and PrecoVenda here.
        /// </summary>
        public decimal Quantidade { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoVenda { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Total { get; set; }
    }
}
