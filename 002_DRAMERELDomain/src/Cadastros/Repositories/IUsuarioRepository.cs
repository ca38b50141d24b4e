/*
 * Persistence contract for users: create, update, delete, lookup by Guid or login, text search
 * returning UsuarioBuscarCommand rows, and Autenticar, which takes login and senha and returns a
 * Usuario.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
    public interface IUsuarioRepository
    {
        IEnumerable<Usuario> RecuperarTodos();
        Usuario RecuperarPorID(Guid id);
        Usuario RecuperarLogin(String login);
        void Inserir(Usuario usuario);
        void Atualizar(Usuario usuario);
        /// <summary>
        /// Delete can take the loaded entity or only its Guid.
        /// </summary>
        void Eliminar(Usuario usuario);
        void Eliminar(Guid id);
        IEnumerable<UsuarioBuscarCommand> ProcurarPorTexto(string nome);
        UsuarioBuscarCommand ProcurarPorID(Guid id);
        Usuario Autenticar(string login, string senha);
    }
}
