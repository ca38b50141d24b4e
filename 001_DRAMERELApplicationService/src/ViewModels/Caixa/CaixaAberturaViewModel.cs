using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Opening of a register shift; mapped to InserirCaixaAberturaCommand.
    /// </summary>
    public class CaixaAberturaViewModel
    {
        public Guid CaixaId { get; set; }
        public Guid FuncionarioId { get; set; }
        public DateTime DataAbertura { get; set; }
        public int Turno { get; set; }
        public decimal SaldoAbertura { get; set; }
        public bool Combustivel { get; set; }
    }
}
