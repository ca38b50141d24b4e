/*
 * Captures a financial entry with its fiscal document details (note number, series, access key,
 * CFOP and tax totals) plus a schedule of due dates. FinanceiroValorVencimentoViewModel is one row
 * of that schedule. Parcelas defaults to 1, and Vencimentos starts empty rather than null.
 */
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    /// <summary>
    /// Describes one scheduled instalment: due date, instalment label and amount shown with two
    /// decimals.
    /// </summary>
    public class FinanceiroValorVencimentoViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; set; }
        public string Numero { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
    }

    public class FinanceiroValorViewModel
    {
        public Guid FinanceiroValorId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }
        public byte EmpresaId { get; set; }
        public Guid PessoaId { get; set; }
        public Guid ContaGrupoId { get; set; }
        public string Historico { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
        public string TipoOperacao { get; set; }
        public string Documento { get; set; }
        public string NumeroNota { get; set; }
        public string Serie { get; set; }
        public string Subserie { get; set; }
        public string ChaveAcesso { get; set; }
        public Guid? CidadeId { get; set; }
        public string Cfop { get; set; }
        /// <summary>
        /// The ICMS, PIS and COFINS totals are nullable, so they can stay unset instead of reading
        /// as zero.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal? TotalIcms { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal? TotalPis { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal? TotalCofins { get; set; }
        public DateTime DataVencimento { get; set; }
        public int Parcelas { get; set; } = 1;
        /// <summary>
        /// Numero has an internal setter, so only code in this assembly can assign it.
        /// </summary>
        public string Numero { get; internal set; }
        public List<FinanceiroValorVencimentoViewModel> Vencimentos { get; set; } = new List<FinanceiroValorVencimentoViewModel>();
    }
}
