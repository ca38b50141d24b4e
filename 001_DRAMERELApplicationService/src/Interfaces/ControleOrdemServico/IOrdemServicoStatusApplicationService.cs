/*
 * Declares OrdemServicoStatusViewModel maintenance keyed by Guid; RecuperarPorNome takes a
 * descricao string and returns a list.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico
{
    public interface IOrdemServicoStatusApplicationService
    {
        void Inserir(OrdemServicoStatusViewModel status);

        void Atualizar(OrdemServicoStatusViewModel status);

        void Remover(Guid id);
        OrdemServicoStatusViewModel RecuperarPorId(Guid id);

        List<OrdemServicoStatusViewModel> RecuperarPorNome(string descricao);

    }
}
