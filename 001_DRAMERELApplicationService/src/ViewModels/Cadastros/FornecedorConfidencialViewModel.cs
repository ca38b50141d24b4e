using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Supplier whose products only users with confidential-supplier access may open, in one
    /// company.
    /// </summary>
    public class FornecedorConfidencialViewModel
    {
        public FornecedorConfidencialViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public Guid FornecedorId { get; set; }
        public byte EmpresaId { get; set; }
    }
}
