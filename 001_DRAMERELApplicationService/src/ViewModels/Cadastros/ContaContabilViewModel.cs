using DRAMEREL.Domain.Cadastros.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Account of the chart of accounts sent to the accounting office; Cnpj is the bare document
    /// text.
    /// </summary>
    public class ContaContabilViewModel
    {
        public ContaContabilViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public DateTime DataAlteracao { get; set; }
        public string NumeroConta { get; set; }
        public string NomeConta { get; set; }
        public EContaContabilNatureza Natureza { get; set; }
        public char Tipo { get; set; }
        public int Nivel { get; set; }
        public string ContaReferenciaRFB { get; set; }
        public string Cnpj { get; set; }
    }
}
