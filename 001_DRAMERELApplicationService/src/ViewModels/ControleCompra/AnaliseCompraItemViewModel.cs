/*
 * Describes one product row of a purchase analysis: stock, quantity and value sold over a number
 * of selling days, purchase price, a suggested purchase, the ordered quantity, and its curve and
 * percentage. DiasEstoque and TotalPedido are computed from the settable fields on every read and
 * are not stored.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class AnaliseCompraItemViewModel
    {
        public Guid ProdutoId { get; set; }        
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }

        [DisplayFormat(DataFormatString = "###,###,##0.##")]
        public decimal Estoque { get; set; }

        [DisplayFormat(DataFormatString = "###,###,##0.##")]
        public decimal QuantidadeVendido { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalVendido { get; set; }

        public int DiasVendido { get; set; }
                
        [DisplayFormat(DataFormatString = "###,###,##0.##")]        
        public decimal? DiasEstoque { get => CalcularDiasEstoque(); }

        [DisplayFormat(DataFormatString = "###,###,##0.00#")]        
        public decimal PrecoCompra { get; set; }
        /// <summary>
        /// Divides stock by average daily sales. With stock 30 and 60 sold over 20 days, the result
        /// is 30 / 3 = 10 days. Returns null when either DiasVendido or QuantidadeVendido is zero,
        /// which also prevents a division by zero.
        /// </summary>
        private decimal? CalcularDiasEstoque()
        {
            if (DiasVendido == 0 || QuantidadeVendido == 0)
            {
                return null;
            }

            return Estoque / (QuantidadeVendido / DiasVendido);
        }

        [DisplayFormat(DataFormatString = "###,###,##0.##")]
        public decimal? IndicacaoCompra { get; set; }

        public decimal? QuantidadePedido { get; set; }

        public string UnidadeId { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal? TotalPedido
        {
            // This is lifted decimal multiplication, so the result is null while QuantidadePedido
            // is null.
            get => QuantidadePedido * PrecoCompra;            
        }

        public string Curva { get; set; }

        public decimal Percentual { get; set; }
    }
}
