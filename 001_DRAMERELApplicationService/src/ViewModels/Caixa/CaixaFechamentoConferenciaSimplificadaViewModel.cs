/*
 * Gathers one shift's report into a single object: header figures, a nested value summary, group
 * totals and sold-product quantities.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Simplified closing report of a register shift.
    /// </summary>
    public class CaixaFechamentoConferenciaSimplificadaViewModel
    {
        public string NomeFuncionario { get; set; }
        public DateTime DataAbertura { get; set; }
        public int Turno { get; set; }
        public decimal TrocoAberturaCaixa { get; set; }
        public decimal RetiradaFechamento { get; set; }
        public decimal TrocoAberturaNovoCaixa { get; set; }
        public decimal TotalProdutos { get; set; }
        /// <summary>
        /// No initializer, so ResumoValores is null until assigned.
        /// </summary>
        public CaixaFechamentoConferenciaSimplificadoValoresViewModel ResumoValores { get; set; }
        /// <summary>
        /// Both lists start empty, so a shift with no group entries or no sales yields empty lists
        /// rather than null.
        /// </summary>
        public List<CaixaFechamentoConferenciaValorGrupoViewModel> GrupoValores { get; set; } = new List<CaixaFechamentoConferenciaValorGrupoViewModel>();
        public List<CaixaFechamentoProdutoVendidoViewModel> ResumoProdutosVendidos { get; set; } = new List<CaixaFechamentoProdutoVendidoViewModel>();
    }
}
