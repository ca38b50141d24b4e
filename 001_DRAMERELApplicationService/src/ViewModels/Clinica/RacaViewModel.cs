/*
 * A breed, referenced from PacienteViewModel through RacaId, keyed by Guid.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    public class RacaViewModel
    {
        public Guid Id { get; set; }
        public string NomeRaca { get; set; }
    }
}
