using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Add-on product with its quantity and price, in one company.
    /// </summary>
    public class ProdutoAdicionalViewModel
    {
        public ProdutoAdicionalViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public Guid ProdutoId { get; set; }
        public byte EmpresaId { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
    }
}
