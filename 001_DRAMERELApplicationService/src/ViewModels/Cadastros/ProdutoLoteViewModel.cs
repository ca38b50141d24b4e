using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Batch of a product with its expiry date. A new one gets its own Id, which the product
    /// commands keep.
    /// </summary>
    public class ProdutoLoteViewModel
    {
        public ProdutoLoteViewModel()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public Guid ProdutoId { get; set; }
        public string NumeroLote { get; set; }
        public DateTime DataVencimento { get; set; }
    }
}
