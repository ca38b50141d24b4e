using System;

namespace DRAMEREL.ApplicationService.ViewModels.Bancario
{
    /// <summary>
    /// Cash moved between a till and a bank account; Saque marks a withdrawal, otherwise it is a
    /// deposit. Mirrors DepositoSaqueBancarioCommand.
    /// </summary>
    public class DepositoSaqueViewModel
    {
        public Guid? CaixaAberturaId { get; set; }
        public Guid? ContaBancoId { get; set; }
        public string Observacao { get; set; }
        public decimal TotalDinheiro { get; set; }
        public bool Saque { get; set; }
    }
}
