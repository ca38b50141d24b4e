/*
 * Persistence contract for base cost types: insert, change, fetch by Guid, search by cost name and
 * delete.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface ITipoCustoBaseRepository
    {
        void Inserir(TipoCustoBase tipo);
        void Alterar(TipoCustoBase tipo);
        TipoCustoBase RecuperarPorId(Guid id);
        IEnumerable<TipoCustoBase> ProcurarPorNomeCusto(string nomeCusto);
        IEnumerable<Produto> RecuperarProdutosPorTipoCustoBaseId(Guid id);
        /// <summary>
        /// Returns a bool for whether any product uses this cost type, which callers can check
        /// before Eliminar.
        /// </summary>
        bool TemProdutoComTipoCustoBaseId(Guid id);
        void Eliminar(TipoCustoBase custo);
    }
}
