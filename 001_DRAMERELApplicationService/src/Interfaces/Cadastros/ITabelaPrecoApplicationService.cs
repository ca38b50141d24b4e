/*
 * Contract for price tables: view-model writes, Guid-based delete and lookup, a text search, and
 * an unfiltered RecuperarTodas list.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface ITabelaPrecoApplicationService
    {
        void Inserir(TabelaPrecoViewModel tabela);
        void Atualizar(TabelaPrecoViewModel tabela);
        void Eliminar(Guid id);
        TabelaPrecoViewModel RecuperarPorId(Guid id);
        List<TabelaPrecoViewModel> Procurar(string texto);
        List<TabelaPrecoViewModel> RecuperarTodas();
    }
}
