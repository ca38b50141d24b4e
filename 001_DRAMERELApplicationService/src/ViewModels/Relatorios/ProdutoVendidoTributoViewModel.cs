/*
 * Carries one row of the sold-by-tax report: product, group, tax situation and posting date (shown
 * as date only), with quantity, unit price and total.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// A sold product with its tax situation, mapped from ProdutoVendidoTributoViewCommand.
    /// </summary>
    public class ProdutoVendidoTributoViewModel
    {
        public Guid ProdutoId { get; set; }
        public string NomeProduto { get; set; }
        public string NomeGrupo { get; set; }
        public EFiscalTributo Tributo { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }

        public decimal Quantidade { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Preco { get; set; }

        /// <summary>
        /// Stored as given, not computed here from Quantidade times Preco as
        /// VendaItemViewModel.TotalBruto is.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Total { get; set; }
    }
}
