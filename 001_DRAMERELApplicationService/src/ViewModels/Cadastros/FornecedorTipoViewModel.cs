/*
 * Plain data holder for a supplier category, given its own random Guid as soon as it is
 * constructed.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Supplier category.
    /// </summary>
    public class FornecedorTipoViewModel
    {
        public FornecedorTipoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeTipo { get; set; }
    }
}
