/*
 * Holds the figures of a blind count report as plain settable properties, with each list created
 * empty so whoever fills it can add rows directly and a reader never meets a null list.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Blind count report of a closed register shift: cash movements, card amounts by acquirer and
    /// the expected against informed value of each payment kind.
    /// </summary>
    public class CaixaCegoConferenciaViewModel
    {
        public string NomeFuncionario { get; set; }
        public string DescricaoCaixa { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime DataFechamento { get; set; }
        public decimal SaldoInicial { get; set; }
        public decimal TotalRecebido { get; set; }
        public decimal ContasRecebidas { get; set; }
        public decimal OutrasEntradas { get; set; }
        public decimal Suprimentos { get; set; }
        public decimal ContasPagas { get; set; }
        public decimal OutrasSaidas { get; set; }
        public decimal Sangrias { get; set; }
        /// <summary>
        /// Each acquirer entry carries its own per-card-type and per-brand lists, which also start
        /// empty.
        /// </summary>
        public List<CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel> Adquirentes { get; set; } = new List<CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel>();
        public List<CaixaCegoConferenciaPagamentoViewModel> ConferenciaValores { get; set; } = new List<CaixaCegoConferenciaPagamentoViewModel>();
        /// <summary>
        /// Quantities sold per product during the shift, reported alongside the money figures
        /// above.
        /// </summary>
        public List<CaixaFechamentoProdutoVendidoViewModel> ProdutosVendidos { get; set; } = new List<CaixaFechamentoProdutoVendidoViewModel>();
    }
}
