/*
 * Declares PacienteViewModel maintenance keyed by a Guid pacienteId, plus a name search that
 * returns a list of that same view model rather than a separate row type.
 */
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Clinica
{
    public interface IPacienteApplicationService
    {
        void Inserir(PacienteViewModel paciente);

        void Atualizar(PacienteViewModel paciente);

        void Eliminar(Guid pacienteId);
        PacienteViewModel RecuperarPorId(Guid pacienteId);
        List<PacienteViewModel> ProcurarPorNome(string nome);

    }
}
