/*
 * Handles access-group definitions and denied-access records. Insert builds a GrupoAcesso with its
 * user and function links and adds it in one call. Update loads the stored group, replaces its
 * header, then compares the stored links with the command's id lists, deleting links no longer
 * listed and adding new ones. Denied accesses are logged with the local time, and a later command
 * lets a user, identified by login and password, grant one of them. Failures are raised as
 * DomainNotification events on the bus rather than thrown, and each writing path ends with Commit,
 * falling back to Rollback.
 */
using System;
using System.Linq;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.Domain.DefinicaoAcesso.Commands
{
    public class DefinicaoAcessoCommandHandler : CommandHandler,
        IHandler<InserirDefinicaoAcessoCommand>,
        IHandler<AtualizarDefinicaoAcessoCommand>,
        IHandler<InserirAcessoNegadoCommand>,
        IHandler<InserirAcessoNegadoPermissaoCommand>
    {
        private readonly IGrupoAcessoRepository _grupoAcessoRepository;
        private readonly IGrupoAcessoFuncaoRepository _grupoAcessoFuncaoRepository;
        private readonly IGrupoAcessoUsuarioRepository _grupoAcessoUsuarioRepository;
        private readonly IBus _bus;
        private readonly IAcessoNegadoRepository _acessoNegadoRepository;
        private readonly IUsuarioRepository _usuarioRepository;
        private readonly IDomainNotificationHandler<DomainNotification> _notifications;

        public DefinicaoAcessoCommandHandler(IAcessoNegadoRepository acessoNegadoRepository,
                                             IUsuarioRepository usuarioRepository,
                                             IGrupoAcessoRepository grupoAcessoRepository,
                                   IGrupoAcessoUsuarioRepository grupoAcessoUsuarioRepository,
                                   IGrupoAcessoFuncaoRepository grupoAcessoFuncaoRepository,
                                   IUnitOfWork uow,
                                   IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _bus = bus;
            _grupoAcessoRepository = grupoAcessoRepository;
            _grupoAcessoUsuarioRepository = grupoAcessoUsuarioRepository;
            _grupoAcessoFuncaoRepository = grupoAcessoFuncaoRepository;
            _usuarioRepository = usuarioRepository;
            _acessoNegadoRepository = acessoNegadoRepository;
            _notifications = notifications;
        }

        public void Handle(InserirDefinicaoAcessoCommand message)
        {
            var grupoAcesso = new GrupoAcesso(message.Id, message.NomeGrupo, message.EmpresaId);
            // Links are attached to the new group's collections before Inserir, so one repository
            // call carries the group with its users and functions. A duplicate id in a list
            // produces a duplicate link.
            message.Usuarios.ForEach(x => grupoAcesso.GrupoAcessoUsuarios.Add(new GrupoAcessoUsuario(grupoAcesso.Id, x)));
            message.Funcoes.ForEach(x => grupoAcesso.GruposAcessoFuncoes.Add(new GrupoAcessoFuncao(grupoAcesso.Id, x)));

            _grupoAcessoRepository.Inserir(grupoAcesso);

            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarDefinicaoAcessoCommand message)
        {
            // The stored group supplies the current links for the comparison below. If it is
            // missing, a notification is raised and nothing is written.
            var grupo = _grupoAcessoRepository.RecuperarPorId(message.Id);
            if (grupo == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível encontrar o grupo de definicão de acesso com o Id informado!"));
                return;
            }
            // The transaction starts only after the existence check, so the not-found path opens
            // none.
            BeginTransaction();
            var newGrupo = new GrupoAcesso(message.Id, message.NomeGrupo, message.EmpresaId);
            _grupoAcessoRepository.Atualizar(newGrupo);
            // Example: stored users {A, B} and command users {B, C}. A is deleted here, the insert
            // step below adds C, and B is left as it is. Each deletion builds a new link from the
            // two ids instead of passing the loaded object.
            grupo.GrupoAcessoUsuarios.Where(x => !message.Usuarios.Contains(x.UsuarioId)).ToList().ForEach(x => _grupoAcessoUsuarioRepository.Eliminar(new GrupoAcessoUsuario(message.Id, x.UsuarioId)));
            grupo.GruposAcessoFuncoes.Where(x => !message.Funcoes.Contains(x.FuncaoId)).ToList().ForEach(x => _grupoAcessoFuncaoRepository.Eliminar(new GrupoAcessoFuncao(message.Id, x.FuncaoId)));

            // An id from the command is inserted only when no stored link has it. The check uses
            // the links loaded before the deletions above, that is, the group as it was at the
            // start of the update.
            message.Usuarios.Where(x => grupo.GrupoAcessoUsuarios.Where(u => u.UsuarioId == x).Count() == 0).ToList().ForEach(x => _grupoAcessoUsuarioRepository.Inserir(new GrupoAcessoUsuario(message.Id, x)));
            message.Funcoes.Where(x => grupo.GruposAcessoFuncoes.Where(f => f.FuncaoId == x).Count() == 0).ToList().ForEach(x => _grupoAcessoFuncaoRepository.Inserir(new GrupoAcessoFuncao(message.Id, x)));

            if (!Commit())
                Rollback();

        }

        public void Handle(InserirAcessoNegadoCommand message)
        {
            // DateTime.Now is local server time, not UTC.
            var acessoNegado = new AcessoNegado(message.Id, message.FuncaoId, message.UsuarioId, DateTime.Now);

            _acessoNegadoRepository.Inserir(acessoNegado);

            if (!Commit())
                Rollback();
        }

        public void Handle(InserirAcessoNegadoPermissaoCommand message)
        {
            // Both checks run before any return, so a request missing both login and password gets
            // two notifications.
            if (string.IsNullOrEmpty(message.Login))
                _bus.RaiseEvent(new DomainNotification("Login", "Informe o usuário!"));

            if (string.IsNullOrEmpty(message.Senha))
                _bus.RaiseEvent(new DomainNotification("Senha", "Informe a senha!"));

            // Stops before authenticating when the notification handler reports any notifications,
            // such as those just raised for an empty login or password.
            if (_notifications.HasNotifications())
                return;

            var usuario = _usuarioRepository.Autenticar(message.Login, message.Senha);
            if (usuario == null)
            {
                _bus.RaiseEvent(new DomainNotification("Login", "Usuário ou senha inválidos!"));
                return;
            }

            var acessoNegado = _acessoNegadoRepository.RecuperarPorId(message.AcessoNegadoId);
            if (acessoNegado == null)
            {
                _bus.RaiseEvent(new DomainNotification("AcessoNegado", "Id de acesso negado não localizado!"));
                return;
            }

            // A denied access can be granted once. A second request raises a DomainAlert instead
            // of an error notification and stores nothing.
            if (acessoNegado.Permissao != null)
            {
                _bus.RaiseEvent(new DomainAlert("Acesso negado já consta como permitido!"));
                return;
            }

            // Only Colaborador users must hold a permission for the denied function; any other
            // user type may grant it without this check.
            if (usuario.TipoUsuario == ETipoUsuario.Colaborador &&
                !_grupoAcessoFuncaoRepository.UsuarioTemPermissaoParaFuncao(usuario.Id, acessoNegado.FuncaoId))
            {
                _bus.RaiseEvent(new DomainNotification("Login", "O usuário autenticado não tem permissão para liberar o acesso negado!"));
                return;
            }

            // The grant records the denied access, the user who supplied the credentials and the
            // local time. The approver is therefore the authenticated user, not the user who was
            // denied.
            var acessoNegadoPermissao = new AcessoNegadoPermissao(message.AcessoNegadoId, usuario.Id, DateTime.Now);

            _acessoNegadoRepository.InserirPermissaoAcessoNegado(acessoNegadoPermissao);

            if (!Commit())
                Rollback();
        }
    }
}
