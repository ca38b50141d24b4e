/*
 * Declares ObjetoViewModel maintenance keyed by a Guid, plus a name search that returns a list of
 * that same view model.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico
{
    public interface IObjetoApplicationService
    {
        void Inserir(ObjetoViewModel objeto);

        void Atualizar(ObjetoViewModel objeto);

        void Eliminar(Guid id);
        ObjetoViewModel RecuperarPorId(Guid id);
        List<ObjetoViewModel> ProcurarPorNome(string nome);
    }
}
