/*
 * Contract for ClienteIndicacaoMarketingViewModel records: insert and update take the view model,
 * delete and single lookup take a Guid, and ProcurarPorIndicacao takes a string and returns a List
 * of view models.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IClienteIndicacaoMarketingApplicationService
    {
        void Inserir(ClienteIndicacaoMarketingViewModel indicacao);
        void Atualizar(ClienteIndicacaoMarketingViewModel indicacao);
        void Eliminar(Guid id);
        ClienteIndicacaoMarketingViewModel RecuperarPorId(Guid id);
        List<ClienteIndicacaoMarketingViewModel> ProcurarPorIndicacao(string indicacao);

    }
    
}
