/*
 * Declares OrdemServico maintenance keyed by a Guid, with Consulta taking a filter and returning
 * OrdemServicoConsultaViewModel rows.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico
{
    public interface IOrdemServicoApplicationService
    {

        void Inserir(OrdemServicoViewModel os);

        void Atualizar(OrdemServicoViewModel os);

        /// <summary>
        /// Takes its own OrdemServicoEventoViewModel rather than an order Guid.
        /// </summary>
        void InserirEvento(OrdemServicoEventoViewModel evento);

        void Eliminar(Guid ordemServicoId);

        List<OrdemServicoConsultaViewModel> Consulta(OrdemServicoConsultaFiltroViewModel filtro);

        OrdemServicoViewModel ObterPorId(Guid ordemServicoId);
    }
}
