/*
 * Contract for product groups: view-model writes, Remover by Guid, and text, favourites and id
 * searches that return domain ProdutoGrupoBuscarCommand objects.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoGrupoApplicationService
    {
        ProdutoGrupoViewModel RecuperarPorId(Guid id);
        void Inserir(ProdutoGrupoViewModel grupo);
        void Atualizar(ProdutoGrupoViewModel grupo);
        void Remover(Guid grupo);
        List<ProdutoGrupoBuscarCommand> ProcurarPorTexto(string texto);
        /// <summary>
        /// Takes no argument; the favourites selection is decided entirely by the implementation.
        /// </summary>
        List<ProdutoGrupoBuscarCommand> ProcurarPorFavoritos();
        ProdutoGrupoBuscarCommand ProcurarPorId(Guid id);
    }
}
