/*
 * Contract for FornecedorConfidencialViewModel records with insert, delete by Guid, single lookup,
 * and an unfiltered RecuperarTodos list; it declares no update method.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IFornecedorConfidencialApplicationService
    {
        void Inserir(FornecedorConfidencialViewModel fornecedorConfidencialViewModel);
        void Eliminar(Guid id);
        List<FornecedorConfidencialViewModel> RecuperarTodos();
        FornecedorConfidencialViewModel RecuperarPorId(Guid id);
    }
}
