/*
 * Carries the input for adding a pending amount to a client account: the client id, a note, an
 * optional due date and duplicate number, and a value shown with two decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace DRAMEREL.ApplicationService.ViewModels.ContaCliente
{
    public class ContaClientePendenteIncluirViewModel
    {
        public ContaClientePendenteIncluirViewModel()
        {
            // A new instance starts with an empty note rather than null.
            Observacao = "";
        }

        public Guid ClienteId { get; set; }
        public String Observacao { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimento { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
        public int? NumeroDuplicata { get; set; }
    }
}
