/*
 * Persistence contract for price tables: create, update, delete, fetch one or all, search by text,
 * and list the ProdutoTabelaPreco rows that hold product prices within one table.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface ITabelaPrecoRepository
    {
        void Inserir(TabelaPreco tabela);
        void Atualizar(TabelaPreco tabela);
        void Eliminar(TabelaPreco tabela);
        TabelaPreco RecuperarPorId(Guid id);
        List<TabelaPreco> RecuperarTodas();
        List<ProdutoTabelaPreco> RecuperarPrecoPorTabelaPrecoId(Guid tabelaPrecoId);
        List<TabelaPreco> Procurar(string texto);
    }
}
