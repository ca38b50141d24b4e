/*
 * A patient type, referenced from PacienteViewModel through PacienteTipoId.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    public class PacienteTipoViewModel
    {
        public Guid Id { get; set; }
        public string NomeTipo { get; set; }
    }
}
