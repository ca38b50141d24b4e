using System;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// One recipe found by the search, which matches the start of the product name.
    /// </summary>
    public class ReceitaProcuraViewModel
    {
        public Guid Id { get; set; }
        public string NomeReceita { get; set; }
        public Guid ProdutoId { get; set; }
        public string ProdutoNomeProduto { get; set; }
        public decimal QuantidadeUnidade { get; set; }
    }
}
