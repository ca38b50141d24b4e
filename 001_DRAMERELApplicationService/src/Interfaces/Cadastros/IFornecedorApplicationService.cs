/*
 * Contract for suppliers, mirroring the client service: view-model CRUD, lookup by Guid or
 * cpfCnpj, merge through FornecedorUnificacaoViewModel, and text searches that return domain
 * FornecedorBuscarCommand objects.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IFornecedorApplicationService
    {
        FornecedorViewModel RecuperarPorID(Guid id);
        FornecedorViewModel RecuperarCpfCnpj(string cpfCnpj);
        void Inserir(FornecedorViewModel clienteViewModel);
        void Atualizar(FornecedorViewModel clienteViewModel);
        void Eliminar(FornecedorViewModel clienteViewModel);
        IEnumerable<FornecedorBuscarCommand> ProcurarPorTexto(string texto);
        FornecedorBuscarCommand ProcurarPorId(Guid id);
        /// <summary>
        /// Second Eliminar overload, which deletes by Guid without needing the loaded view model.
        /// </summary>
        void Eliminar(Guid id);
        void Unificar(FornecedorUnificacaoViewModel unificacao);
    }
}
