/*
 * Asks to grant a previously denied access with the credentials of the approving user. The handler
 * rejects a null or empty login or password before it tries to authenticate.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Commands
{
    public class InserirAcessoNegadoPermissaoCommand : Command
    {
        public InserirAcessoNegadoPermissaoCommand(Guid acessoNegadoId, string login, string senha)
        {
            AcessoNegadoId = acessoNegadoId;
            Login = login;
            Senha = senha;
        }

        public Guid AcessoNegadoId { get; private set; }
        public string Login { get; private set; }
        public string Senha { get; private set; }
    }
}
