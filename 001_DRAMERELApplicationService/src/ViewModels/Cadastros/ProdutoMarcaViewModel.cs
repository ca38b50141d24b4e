/*
 * Plain brand record whose only behavior is that construction assigns a fresh random Guid as its
 * key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Product brand.
    /// </summary>
    public class ProdutoMarcaViewModel
    {
        public ProdutoMarcaViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeMarca { get; set; }
    }
}
