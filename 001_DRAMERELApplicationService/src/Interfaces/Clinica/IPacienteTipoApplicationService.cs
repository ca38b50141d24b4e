/*
 * Declares PacienteTipoViewModel maintenance keyed by a Guid, with ProcurarPorNomeTipo taking a
 * text and returning a list, so one text can match several records.
 */
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Clinica
{
    public interface IPacienteTipoApplicationService
    {
        void Inserir(PacienteTipoViewModel tipo);

        void Atualizar(PacienteTipoViewModel tipo);

        void Eliminar(Guid pacienteTipoId);
        PacienteTipoViewModel RecuperarPorId(Guid pacienteTipoId);
        List<PacienteTipoViewModel> ProcurarPorNomeTipo(string nomeTipo);

    }
}
