using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Supplier linked to a product, with the supplier's name for display.
    /// </summary>
    public class FornecedorProdutoViewModel
    {
        public Guid FornecedorId { get; set; }
        public string Nome { get; set; }
    }
}
