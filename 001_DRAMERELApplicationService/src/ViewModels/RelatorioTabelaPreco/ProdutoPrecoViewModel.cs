using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.RelatorioTabelaPreco
{
    /// <summary>
    /// One product line of the price table report, with the cash and term prices already raised
    /// by the filter's markup.
    /// </summary>
    public class ProdutoPrecoViewModel
    {
        public Guid Id { get; set; }
        public int CodigoProduto { get; set; }
        public string CodigoBarra { get; set; }
        public string Sku { get; set; }
        public string NomeProduto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoVendaVista { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoVendaPrazo { get; set; }
    }
}
