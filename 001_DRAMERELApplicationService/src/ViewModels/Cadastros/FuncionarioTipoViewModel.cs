/*
 * Plain data holder for an employee category, given its own random Guid as soon as it is
 * constructed.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Employee category.
    /// </summary>
    public class FuncionarioTipoViewModel
    {
        public FuncionarioTipoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeTipo { get; set; }
    }
}
