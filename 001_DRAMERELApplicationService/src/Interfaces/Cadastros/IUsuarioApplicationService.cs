/*
 * Contract for users: view-model CRUD, Remover by view model or Guid, searches returning domain
 * UsuarioBuscarCommand objects, and three authentication entry points.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Login;
using DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IUsuarioApplicationService
    {
        UsuarioViewModel RecuperarPorID(Guid id);
        void Inserir(UsuarioViewModel usuario);
        void Atualizar(UsuarioViewModel usuario);
        void Remover(UsuarioViewModel usuario);
        IEnumerable<UsuarioBuscarCommand> ProcurarPorTexto(string texto);
        UsuarioBuscarCommand ProcurarPorId(Guid id);
        void Remover(Guid id);
        /// <summary>
        /// All three authentication methods take a LoginViewModel and return a UsuarioViewModel;
        /// this overload also takes a usuarioDefaultId Guid.
        /// </summary>
        UsuarioViewModel Autenticar(LoginViewModel loginViewModel, Guid usuarioDefaultId);
        UsuarioViewModel Autenticar(LoginViewModel loginViewModel);
        /// <summary>
        /// A separately named authentication variant with the same parameter and return types as
        /// the plain Autenticar overload.
        /// </summary>
        UsuarioViewModel AutenticarApi(LoginViewModel loginViewModel);
    }
}
