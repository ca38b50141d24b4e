/*
 * Summarises what one client paid off: total settled, fine, interest, discount and amount
 * received. Every figure is set by the caller, and none is derived here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ContaRecebidaViewModel
    {
        public Guid ClienteId { get; set; }        
        public string Nome { get; set; }
        public decimal TotalBaixa { get; set; }        
        public decimal Multa { get; set; }
        public decimal Juros { get; set; }
        public decimal Desconto { get; set; }
        public decimal TotalRecebido { get; set; }
    }
}
