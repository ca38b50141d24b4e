using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Ingredient of a produced item, with its name and cost for display.
    /// </summary>
    public class ProdutoIngredienteViewModel
    {
        public Guid ProdutoIngredienteId { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal PrecoCusto { get; set; }
    }
}
