/*
 * Contract for product brands: view-model insert and update, Remover and lookups by Guid, and text
 * searches returning domain ProdutoMarcaBuscarCommand objects instead of view models.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoMarcaApplicationService
    {
        ProdutoMarcaViewModel RecuperarPorID(Guid id);
        void Inserir(ProdutoMarcaViewModel Marca);
        void Atualizar(ProdutoMarcaViewModel Marca);
        void Remover(Guid Marca);
        IEnumerable<ProdutoMarcaBuscarCommand> ProcurarPorTexto(string texto);
        ProdutoMarcaBuscarCommand ProcurarPorId(Guid id);
    }
}
