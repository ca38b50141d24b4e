using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    /// <summary>
    /// A patient, pointing to its type and breed by id.
    /// </summary>
    public class PacienteViewModel
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataNascimento { get; set; }
        public Guid PacienteTipoId { get; set; }
        public Guid RacaId { get; set; }
        public string Observacao { get; set; }
    }
}
