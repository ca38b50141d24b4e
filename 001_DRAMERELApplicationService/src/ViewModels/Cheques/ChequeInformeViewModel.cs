using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cheques
{
    /// <summary>
    /// Details of one received cheque, as the FinanceiroValorCheque entity holds them; Cpf is the
    /// issuer's CPF or CNPJ as digits.
    /// </summary>
    public class ChequeInformeViewModel
    {
        public Guid FinanceiroValorId { get; set; }
        public string Banco { get; set; }
        public string Numero { get; set; }
        public string Emitente { get; set; }
        public string Cpf { get; set; }
        public bool Devolvido { get; set; }
        public EStatusCheque Status { get; set; }
        public Guid CaixaAberturaId { get; set; }
    }
}
