/*
 * Holds one product line of a conditional. Total rounds Quantidade times Preco to two places, so 3
 * at 0.333 gives 0.999, shown as 1.00.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCondicional
{
    public class CondicionalItemViewModel
    {
        public Guid ProdutoId { get; set; }
        public string CodigoBarra { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
        public decimal Total => Math.Round(Quantidade * Preco, 2);
    }
}
