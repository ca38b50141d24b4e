/*
 * Declares ObjetoValorViewModel maintenance keyed by a Guid, plus a name search that returns a
 * list of that same view model rather than a row type.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico
{
    public interface IObjetoValorApplicationService
    {
        void Inserir(ObjetoValorViewModel ObjetoValor);

        void Atualizar(ObjetoValorViewModel ObjetoValor);

        void Eliminar(Guid id);
        ObjetoValorViewModel RecuperarPorId(Guid id);
        List<ObjetoValorViewModel> ProcurarPorNome(string nome);

    }
}
