/*
 * Declares the Atendimento contract: writes take an AtendimentoViewModel, removal and lookup use
 * its Guid, and Consulta takes a filter view model and returns a separate row type,
 * ConsultaAtendimentoViewModel.
 */
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Clinica
{
    public interface IAtendimentoApplicationService
    {
        void Inserir(AtendimentoViewModel atendimento);

        void Atualizar(AtendimentoViewModel atendimento);

        void Eliminar(Guid atendimentoId);
        AtendimentoViewModel RecuperarPorId(Guid atendimentoId);
        List<ConsultaAtendimentoViewModel> Consulta(ConsultaAtendimentoFiltroViewModel filtro);
    }
}
