/*
 * Holds one product's profitability row: quantities, days sold, and cost, gross, net and profit
 * totals, the money ones shown to two decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade
{
    /// <summary>
    /// Cost, revenue and profit of one product over the period, mapped from
    /// VendaItemLucratividadeViewCommand.
    /// </summary>
    public class VendaItemLucratividadeViewModel
    {
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public string NomeGrupo { get; set; }
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Both quantities are decimal and have no DisplayFormat, so they render with the scale
        /// they carry.
        /// </summary>
        public decimal QuantidadeFracionada { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalCusto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalBruto { get; set; }

        public int DiasVendido { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLiquido { get; set; }

        /// <summary>
        /// TotalLucro is stored, not derived from the other totals in this class, so it shows
        /// whatever the mapping puts in it.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLucro { get; set; }
    }
}
