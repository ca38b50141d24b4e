/*
 * Groups card due entries to post against one bank account on a statement date. The date defaults
 * to today, and Vencimentos starts as an empty list rather than null.
 */
using DRAMEREL.ApplicationService.ViewModels.VencimentoCartao;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class BaixaCartaoViewModel
    {
        public Guid BancoContaId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataExtrato { get; set; } = DateTime.Today;
        public List<VencimentoCartaoViewModel> Vencimentos { get; set; } = new List<VencimentoCartaoViewModel>();
    }
}
