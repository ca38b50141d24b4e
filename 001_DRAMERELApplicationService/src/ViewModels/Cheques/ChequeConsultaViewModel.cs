using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cheques
{
    /// <summary>
    /// One row of a cheque search, mapped from FinanceiroValorChequeViewCommand. Caixa and Empresa
    /// hold display text rather than ids.
    /// </summary>
    public class ChequeConsultaViewModel
    {
        public Guid FinanceiroValorChequeId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; set; }

        /// <summary>
        /// Null while the cheque has not been settled.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataBaixa { get; set; }

        public string Banco { get; set; }
        public string Numero { get; set; }
        public string Emitente { get; set; }
        public bool Devolvido { get; set; }
        public string Caixa { get; set; }
        public string Empresa { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
    }
}
