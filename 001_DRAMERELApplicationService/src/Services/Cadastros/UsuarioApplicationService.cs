using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Login;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for users and login. Writes become bus commands (the handler encrypts
    /// the password); login checks the credentials through the repository and raises the same
    /// notifications as the release of a denied access.
    /// </summary>
    public class UsuarioApplicationService : BaseApplicationService, IUsuarioApplicationService
    {
        private IUsuarioRepository _usuarioRepository;
        private IMapper _mapper;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public UsuarioApplicationService(IUsuarioRepository usuarioRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _usuarioRepository = usuarioRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public UsuarioViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<UsuarioViewModel>(_usuarioRepository.RecuperarPorID(id));
        }

        public void Inserir(UsuarioViewModel usuario)
        {
            _bus.SendCommand(_mapper.Map<InserirUsuarioCommand>(usuario));
        }

        public void Atualizar(UsuarioViewModel usuario)
        {
            _bus.SendCommand(_mapper.Map<AtualizarUsuarioCommand>(usuario));
        }

        public void Remover(UsuarioViewModel usuario)
        {
            _bus.SendCommand(new EliminarUsuarioCommand(usuario.Id));
        }

        public IEnumerable<UsuarioBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _usuarioRepository.ProcurarPorTexto(texto);
        }

        public UsuarioBuscarCommand ProcurarPorId(Guid id)
        {
            return _usuarioRepository.ProcurarPorID(id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarUsuarioCommand(id));
        }

        /// <summary>
        /// The station's default login (IEstacaoApplicationService.LoginPadraoEstacao): the
        /// credentials must be those of the station's default user.
        /// </summary>
        public UsuarioViewModel Autenticar(LoginViewModel loginViewModel, Guid usuarioDefaultId)
        {
            var usuario = AutenticarUsuario(loginViewModel);
            if (usuario == null)
                return null;

            if (usuario.Id != usuarioDefaultId)
            {
                _bus.RaiseEvent(new DomainNotification("Login", "Usuário ou senha inválidos!"));
                return null;
            }

            IniciarSessao(usuario);
            return _mapper.Map<UsuarioViewModel>(usuario);
        }

        /// <summary>
        /// Login of the program: the authenticated user becomes the user of the session
        /// (LoginCache).
        /// </summary>
        public UsuarioViewModel Autenticar(LoginViewModel loginViewModel)
        {
            var usuario = AutenticarUsuario(loginViewModel);
            if (usuario == null)
                return null;

            IniciarSessao(usuario);
            return _mapper.Map<UsuarioViewModel>(usuario);
        }

        /// <summary>
        /// Checks the credentials of an API caller and returns its user, leaving the session of the
        /// program (LoginCache) as it is.
        /// </summary>
        public UsuarioViewModel AutenticarApi(LoginViewModel loginViewModel)
        {
            return _mapper.Map<UsuarioViewModel>(AutenticarUsuario(loginViewModel));
        }

        /// <summary>
        /// Both empty-field checks run before returning, so the caller sees every missing field at
        /// once; null when a notification was raised.
        /// </summary>
        private Usuario AutenticarUsuario(LoginViewModel loginViewModel)
        {
            if (string.IsNullOrEmpty(loginViewModel.Login))
                _bus.RaiseEvent(new DomainNotification("Login", "Informe o usuário!"));

            if (string.IsNullOrEmpty(loginViewModel.Senha))
                _bus.RaiseEvent(new DomainNotification("Senha", "Informe a senha!"));

            if (_notifications.HasNotifications())
                return null;

            var usuario = _usuarioRepository.Autenticar(loginViewModel.Login, loginViewModel.Senha);
            if (usuario == null)
                _bus.RaiseEvent(new DomainNotification("Login", "Usuário ou senha inválidos!"));

            return usuario;
        }

        private void IniciarSessao(Usuario usuario)
        {
            LoginCache.UsuarioId = usuario.Id;
            LoginCache.TipoUsuario = usuario.TipoUsuario;
            LoginCache.FuncionarioId = usuario.FuncionarioId;
            LoginCache.UsuarioNome = usuario.Funcionario.Pessoa.Nome;
        }
    }
}
