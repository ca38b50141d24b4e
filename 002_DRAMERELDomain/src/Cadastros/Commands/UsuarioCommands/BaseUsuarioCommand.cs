/*
 * Shared user message fields, set through protected setters by the subclass constructors. Senha
 * holds the password as typed, before the handler encrypts it.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands
{
    public abstract class BaseUsuarioCommand : Command
    {
        public Guid Id { get; protected set; }
        public Guid FuncionarioId { get; protected set; }
        public string Login { get; protected set; }
        public string Senha { get; protected set; }
        public ETipoUsuario TipoUsuario { get; protected set; }
    }
}
