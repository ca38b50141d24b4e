using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Accountant with its person data, office CNPJ, CRC registration and the companies it serves.
    /// The company list starts empty.
    /// </summary>
    public class ContadorViewModel
    {
        public ContadorViewModel()
        {
            Id = Guid.NewGuid();
            ContadorEmpresas = new List<ContadorEmpresaViewModel>();
        }

        [Key]
        public Guid Id { get; set; }
        public PessoaViewModel Pessoa { get; set; }
        public CpfCnpjViewModel Cnpj { get; set; }
        public string Crc { get; set; }
        public List<ContadorEmpresaViewModel> ContadorEmpresas { get; set; }
    }
}
