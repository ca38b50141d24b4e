/*
 * Carries a supplier's data: its generated key, the shared person data, a note and an optional
 * category id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Supplier with its person data and optional category.
    /// </summary>
    public class FornecedorViewModel
    {
        public FornecedorViewModel()
        {
            // Each new instance gets a fresh Id, so a supplier has a key before it is saved.
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public PessoaViewModel Pessoa { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Null means no category.
        /// </summary>
        public Guid? FornecedorTipoId { get; set; }
    }
}
