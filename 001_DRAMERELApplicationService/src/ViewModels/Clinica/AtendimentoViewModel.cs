using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    /// <summary>
    /// One clinic visit with its attachments. UsuarioId and EmpresaId feed the entry the insert
    /// creates; on update, attachments missing from Anexos are removed.
    /// </summary>
    public class AtendimentoViewModel
    {
        public Guid Id { get; set; }
        public Guid ClienteId { get; set; }
        public Guid PacienteId { get; set; }
        public Guid UsuarioId { get; set; }
        public byte EmpresaId { get; set; }
        public string Prontuario { get; set; }
        public List<AtendimentoAnexoViewModel> Anexos { get; set; } = new List<AtendimentoAnexoViewModel>();
    }
}
