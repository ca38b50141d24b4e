using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Product model. The name is called NomeCategoria, as in the insert and update commands; the
    /// entity calls it NomeModelo.
    /// </summary>
    public class ProdutoModeloViewModel
    {
        public ProdutoModeloViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeCategoria { get; set; }
    }
}
