using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    /// <summary>
    /// One row of the visit search, with the customer's and patient's names.
    /// </summary>
    public class ConsultaAtendimentoViewModel
    {
        public Guid AtendimentoId { get; set; }
        public Guid ClienteId { get; set; }
        public Guid PacienteId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }
        public string ClienteNome { get; set; }
        public string PacienteNome { get; set; }
        public string Prontuario { get; set; }
        public bool TemAnexo { get; set; }
    }
}
