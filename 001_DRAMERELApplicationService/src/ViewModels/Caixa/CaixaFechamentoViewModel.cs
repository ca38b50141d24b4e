using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Closing of a register shift, with the values the operator informs and, optionally, the
    /// opening of the next shift (NovoCaixa).
    /// </summary>
    public class CaixaFechamentoViewModel
    {
        public Guid CaixaAberturaId { get; set; }
        public string Empresa { get; set; }
        public string Funcionario { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime DataFechamento { get; set; }
        public string Observacao { get; set; }
        public decimal ValorDinheiroInformado { get; set; }
        public decimal ValorCartaoInformado { get; set; }
        public decimal ValorPrazoInformado { get; set; }
        public decimal ValorChequeInformado { get; set; }
        public decimal ValorBancarioInformado { get; set; }
        public CaixaAberturaViewModel NovoCaixa { get; set; }
    }
}
