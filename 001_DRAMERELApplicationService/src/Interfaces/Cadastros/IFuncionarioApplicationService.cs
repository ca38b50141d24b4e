/*
 * Contract for employees, in the same shape as the client and supplier services: view-model CRUD,
 * lookup by Guid or cpfCnpj, and searches returning domain FuncionarioBuscarCommand objects.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IFuncionarioApplicationService
    {
        FuncionarioViewModel RecuperarPorID(Guid id);
        FuncionarioViewModel RecuperarCpfCnpj(string cpfCnpj);
        void Inserir(FuncionarioViewModel clienteViewModel);
        void Atualizar(FuncionarioViewModel clienteViewModel);
        void Eliminar(FuncionarioViewModel clienteViewModel);
        IEnumerable<FuncionarioBuscarCommand> ProcurarPorTexto(string texto);
        FuncionarioBuscarCommand ProcurarPorId(Guid id);
        /// <summary>
        /// Deletes by Guid, as an overload of the view-model Eliminar above.
        /// </summary>
        void Eliminar(Guid id);
    }
}
