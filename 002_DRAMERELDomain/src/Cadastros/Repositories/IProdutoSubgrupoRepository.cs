/*
 * Persistence contract for product subgroups: insert, update, fetch by Guid, search by name, and
 * list the subgroups under one product group Guid.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface IProdutoSubgrupoRepository
    {
        void Inserir(ProdutoSubgrupo subgrupo);
        void Atualizar(ProdutoSubgrupo subgrupo);
        ProdutoSubgrupo RecuperarPorId(Guid id);
        List<ProdutoSubgrupo> ProcurarPorNome(string nome);
        List<ProdutoSubgrupo> RecuperarPorProdutoGrupoId(Guid produtoGrupoId);
    }
}
