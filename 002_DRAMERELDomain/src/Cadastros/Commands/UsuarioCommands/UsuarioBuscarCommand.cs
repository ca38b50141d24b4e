/*
 * Holds search criteria made of a user id and a name. It is not a Command and has no behavior of
 * its own.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands
{
    public class UsuarioBuscarCommand
    {
        public UsuarioBuscarCommand(Guid id, string nome)
        {
            Id = id;
            Nome = nome;
        }

        public Guid Id { get; private set; }
        public string Nome { get; private set; }
    }
}
