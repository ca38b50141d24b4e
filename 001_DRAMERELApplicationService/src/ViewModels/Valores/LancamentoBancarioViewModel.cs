/*
 * Describes a bank posting of one amount to one account, due today and numbered "1/1" by default.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class LancamentoBancarioViewModel
    {
        public Guid BancoContaId { get; set; }        
        public decimal Valor { get; set; }
        public DateTime DataVencimento { get; set; } = DateTime.Today;
        public string Numero { get; set; } = "1/1";
    }
}
