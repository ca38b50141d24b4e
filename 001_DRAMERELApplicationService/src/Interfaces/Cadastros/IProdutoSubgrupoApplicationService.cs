/*
 * Contract for product subgroups: view-model writes, Guid-based delete and lookup, name search,
 * and a list of the subgroups that belong to a given product group Guid.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoSubgrupoApplicationService
    {
        void Inserir(ProdutoSubgrupoViewModel produtoSubgrupo);
        void Atualizar(ProdutoSubgrupoViewModel produtoSubgrupo);
        void Eliminar(Guid id);
        ProdutoSubgrupoViewModel RecuperarPorId(Guid id);
        List<ProdutoSubgrupoViewModel> ProcurarPorNome(string nome);
        /// <summary>
        /// Filters by the parent group's Guid, so it returns every subgroup under that group.
        /// </summary>
        List<ProdutoSubgrupoViewModel> RecuperarPorProdutoGrupoId(Guid produtoGrupoId);
    }
}
