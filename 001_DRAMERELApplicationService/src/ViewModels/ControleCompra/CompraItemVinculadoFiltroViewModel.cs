/*
 * Carries the filter for listing purchase items: a company, an optional supplier, and three date
 * ranges covering invoice, delivery and DataBaixa. Each bound is nullable, so each one can be left
 * unset, and all dates display as day/month/year.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraItemVinculadoFiltroViewModel
    {
        public byte EmpresaId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataNotaInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataNotaFinal { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataEntregaInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataEntregaFinal { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataBaixaInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataBaixaFinal { get; set; }

        public Guid? FornecedorId { get; set; }
    }
}
