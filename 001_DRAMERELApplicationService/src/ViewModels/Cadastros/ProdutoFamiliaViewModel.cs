using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Product family, a free grouping across groups and brands.
    /// </summary>
    public class ProdutoFamiliaViewModel
    {
        public ProdutoFamiliaViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string Nome { get; set; }
    }
}
