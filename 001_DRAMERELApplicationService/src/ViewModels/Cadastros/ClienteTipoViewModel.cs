/*
 * Plain data holder for a customer category, given its own random Guid as soon as it is
 * constructed.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Customer category.
    /// </summary>
    public class ClienteTipoViewModel
    {
        public ClienteTipoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeTipo { get; set; }
    }
}
