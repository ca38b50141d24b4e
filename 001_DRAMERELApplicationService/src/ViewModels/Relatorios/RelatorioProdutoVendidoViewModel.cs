/*
 * Holds one row of the sold-products report for display, with the money columns shown to two
 * decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One product of the sold-products report, mapped from RelatorioProdutoVendidoCommand.
    /// </summary>
    public class RelatorioProdutoVendidoViewModel
    {
        public Guid Id { get; set; }
        public int CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public string NomeGrupo { get; set; }
        public string NomeSubgrupo { get; set; }
        /// <summary>
        /// Quantidade is decimal, so fractional amounts are kept, and it has no DisplayFormat, so
        /// it renders with the scale it carries.
        /// </summary>
        public decimal Quantidade { get; set; }

        /// <summary>
        /// n2 uses the current culture's group and decimal separators, so 1234.5 shows as 1,234.50
        /// in en-US; ApplyFormatInEditMode is left false, so edit fields get the raw value.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoBruto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal DescontoMedio { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PrecoMedio { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Total { get; set; }
    }
}
