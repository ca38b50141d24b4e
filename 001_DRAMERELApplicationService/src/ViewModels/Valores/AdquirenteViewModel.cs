/*
 * Aggregates an adquirente's settings: supplier link, identification, network name, default
 * settlement terms and its plans, payment means and brands. The constructor assigns a new Id and
 * empty lists for all three collections, so callers can add items without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class AdquirenteViewModel
    {
        /// <summary>
        /// Every new instance starts with 2 for debit and 30 for credit unless these are
        /// overwritten.
        /// </summary>
        public int PrazoRecebimentoDebito { get; set; } = 2;
        public int PrazoRecebimentoCredito { get; set; } = 30;

        public AdquirenteViewModel()
        {
            Id = Guid.NewGuid();
            MeiosPagamento = new List<AdquirenteMeioViewModel>();
            Bandeiras = new List<AdquirenteBandeiraViewModel>();
            Planos = new List<AdquirentePlanoViewModel>();
        }

        [Key]
        public Guid Id { get; set; }
        public Guid FornecedorId { get; set; }
        public string Identificacao { get; set; }
        public string NomeRede { get; set; }
        public List<AdquirentePlanoViewModel> Planos { get; set; }
        public List<AdquirenteMeioViewModel> MeiosPagamento { get; set; }
        public List<AdquirenteBandeiraViewModel> Bandeiras { get; set; }
        public bool DetalharBandeiraFechamentoCaixa { get; set; }
    }
}
