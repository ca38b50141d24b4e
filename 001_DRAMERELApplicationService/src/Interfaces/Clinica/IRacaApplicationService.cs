/*
 * Declares RacaViewModel maintenance keyed by a Guid, plus a text search.
 */
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Clinica
{
    public interface IRacaApplicationService
    {
        void Inserir(RacaViewModel tipo);

        void Atualizar(RacaViewModel tipo);

        void Eliminar(Guid RacaId);
        RacaViewModel RecuperarPorId(Guid RacaId);
        /// <summary>
        /// Takes the same Guid as RecuperarPorId but returns a list instead of a single
        /// RacaViewModel.
        /// </summary>
        List<RacaViewModel> ProcurarPorId(Guid RacaId);
        List<RacaViewModel> ProcurarPorNomeTipo(string nomeTipo);

    }
}
