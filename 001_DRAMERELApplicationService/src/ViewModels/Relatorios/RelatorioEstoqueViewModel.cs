using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One product of the stock report, with its stock at the chosen date and its cash price.
    /// </summary>
    public class RelatorioEstoqueViewModel
    {
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string Sku { get; set; }
        public string NomeProduto { get; set; }
        public string NomeGrupo { get; set; }
        public decimal Estoque { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoCusto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoVendaVista { get; set; }
    }
}
