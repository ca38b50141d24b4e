/*
 * Insert message for a user. The handler pairs the plain Senha with a freshly generated key and
 * builds the Usuario from the encrypted form plus that key.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands
{
    public class InserirUsuarioCommand : BaseUsuarioCommand
    {
        public InserirUsuarioCommand(Guid id, Guid funcionarioId, string login, string senha, ETipoUsuario tipoUsuario)
        {
            Id = id;
            FuncionarioId = funcionarioId;
            Login = login;
            Senha = senha;
            TipoUsuario = tipoUsuario;
        }
    }
}
