using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// A recipe: the product it makes, the quantity one unit yields and its ingredients. On
    /// update, ingredients missing from the list are removed, so the list is never null.
    /// </summary>
    public class ReceitaViewModel
    {
        public Guid Id { get; set; }
        public string NomeReceita { get; set; }
        public Guid ProdutoId { get; set; }
        public decimal QuantidadeUnidade { get; set; }
        public List<ReceitaIngredienteViewModel> Ingredientes { get; set; } = new List<ReceitaIngredienteViewModel>();
    }
}
