/*
 * Plain subgroup record; construction assigns a fresh random Guid, and NomeSubgrupo stays null
 * until set.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Product subgroup.
    /// </summary>
    public class ProdutoSubgrupoViewModel
    {
        public ProdutoSubgrupoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeSubgrupo { get; set; }
    }
}
