using DRAMEREL.Domain.Receitas.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// One ingredient of a recipe: the product, its quantity and whether it is fixed or variable.
    /// </summary>
    public class ReceitaIngredienteViewModel
    {
        public Guid Id { get; set; }
        public Guid ProdutoId { get; set; }
        public decimal Quantidade { get; set; }
        public ETipoIngrediente TipoIngrediente { get; set; }
    }
}
