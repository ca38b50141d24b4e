/*
 * Contract for ProdutoAdicionalViewModel records: insert, update, delete by Guid, single lookup,
 * and a text search named Procura.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoAdicionalApplicationService
    {
        void Inserir(ProdutoAdicionalViewModel produtoAdicional);
        void Atualizar(ProdutoAdicionalViewModel produtoAdicional);
        void Eliminar(Guid id);
        /// <summary>
        /// Returns domain ProdutoAdicionalBuscarCommand objects, written with their full namespace,
        /// rather than view models.
        /// </summary>
        List<Domain.Cadastros.Commands.ProdutoAdicionalCommand.ProdutoAdicionalBuscarCommand>  Procura(string texto);
        ProdutoAdicionalViewModel RecuperarPorId(Guid id);
    }
}
