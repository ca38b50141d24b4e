/*
 * Carries the filter for a purchase query: a company, an optional supplier, and invoice-date and
 * delivery-date ranges whose nullable bounds can each be left unset. Dates display as
 * day/month/year.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraConsultaFiltroViewModel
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

        public Guid? FornecedorId { get; set; }
    }
}
