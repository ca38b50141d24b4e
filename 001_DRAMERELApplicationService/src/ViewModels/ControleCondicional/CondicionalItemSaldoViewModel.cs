/*
 * Holds a product line of a conditional balance. TotalBruto is computed on each read and not
 * rounded, so 3 at 12.50 gives 37.50.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCondicional
{
    public class CondicionalItemSaldoViewModel
    {
        public Guid Id { get; set; }
        public int CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal PrecoVenda { get; set; }
        public decimal TotalBruto => Quantidade * PrecoVenda;
    }
}
