/*
 * Contract for TipoCustoBaseViewModel records; it uses Alterar for updates, ObterPorId for lookup,
 * and Procurar by a cost-name string.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface ITipoCustoBaseApplicationService
    {
        void Inserir(TipoCustoBaseViewModel tipo);
        void Alterar(TipoCustoBaseViewModel tipo);
        void Eliminar(Guid id);
        TipoCustoBaseViewModel ObterPorId(Guid id);
        List<TipoCustoBaseViewModel> Procurar(string nomeCusto);
    }
}
