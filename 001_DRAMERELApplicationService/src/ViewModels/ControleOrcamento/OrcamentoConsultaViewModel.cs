/*
 * Holds one quote's identity, parties and totals for a results grid. The DisplayFormat attributes
 * set how the date and money columns are shown, and nothing here computes or checks a value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrcamento
{
    /// <summary>
    /// A row of the quote search; mapped from OrcamentoConsultaCommand.
    /// </summary>
    public class OrcamentoConsultaViewModel
    {
        public Guid OrcamentoId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }

        /// <summary>
        /// ClienteId is nullable, so a quote can be listed with no customer, while FuncionarioId
        /// always holds a Guid.
        /// </summary>
        public Guid? ClienteId { get; set; }
        public Guid FuncionarioId { get; set; }
        public string NomeCliente { get; set; }
        public string NomeFuncionario { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalBruto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesconto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalAcrescimo { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLiquido { get; set; }
    }
}
