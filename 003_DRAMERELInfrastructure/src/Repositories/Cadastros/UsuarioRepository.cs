/*
 * Reads and writes users through the EF context, loading the linked Funcionario and its Pessoa
 * where a name is needed. Writes are only staged in the context. Autenticar matches the login in
 * the database, then decrypts each candidate's stored password in memory and compares it with the
 * given one.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class UsuarioRepository: IUsuarioRepository
    {
        private DRAMERELContext _context;
        public UsuarioRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region Usuario
        public void Atualizar(Usuario usuario)
        {
            _context.Entry(usuario).State = EntityState.Modified;
        }

        public void Inserir(Usuario usuario)
        {
            _context.Usuarios.Add(usuario);
        }

        public Usuario RecuperarLogin(string login)
        {
            return _context.Usuarios
                .AsNoTracking()
                .Where(UsuarioSpecs.RecuperarLogin(login))
                .FirstOrDefault();
        }

        public Usuario RecuperarPorID(Guid id)
        {
            return _context.Usuarios
                .AsNoTracking()
                .Include(x => x.Funcionario)
                .ThenInclude(x => x.Pessoa)
                .Where(UsuarioSpecs.RecuperarPorId(id))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns only users whose Eliminado flag is false. ProcurarPorID does not apply this
        /// filter.
        /// </summary>
        public IEnumerable<Usuario> RecuperarTodos()
        {
            return _context.Usuarios
                .AsNoTracking()
                .Where(x => !x.Eliminado)
                .ToList();
        }

        public void Eliminar(Usuario usuario)
        {
            _context.Usuarios.Remove(usuario);
        }

        /// <summary>
        /// Loads the user untracked, with its Funcionario and Pessoa, then removes it. If no user
        /// has the id, null is handed to Eliminar.
        /// </summary>
        public void Eliminar(Guid id)
        {
            var usuario = RecuperarPorID(id);
            Eliminar(usuario);
        }

        /// <summary>
        /// Leaves out deleted users and the empty Guid, and matches names that start with nome.
        /// Unlike the group search there is no uppercasing, so case handling follows the database
        /// collation. Results are sorted by name.
        /// </summary>
        public IEnumerable<UsuarioBuscarCommand> ProcurarPorTexto(string nome)
        {
            return _context.Usuarios
                .AsNoTracking()
                .Include(x => x.Funcionario)
                .ThenInclude(x => x.Pessoa)
                .Where(x => !x.Eliminado && x.Id != Guid.Empty && EF.Functions.Like(x.Funcionario.Pessoa.Nome, nome + "%"))
                .OrderBy(x => x.Funcionario.Pessoa.Nome)
                .Select(x => new UsuarioBuscarCommand(x.Id, x.Funcionario.Pessoa.Nome))
                .ToList();
        }

        public UsuarioBuscarCommand ProcurarPorID(Guid id)
        {
            return _context.Usuarios
                .AsNoTracking()
                .Include(x => x.Funcionario)
                .ThenInclude(x => x.Pessoa)
                .Where(x => x.Id == id)
                .Select(x => new UsuarioBuscarCommand(x.Id, x.Funcionario.Pessoa.Nome))
                .FirstOrDefault();
        }

        /// <summary>
        /// The login is compared ignoring case in the database. ToList then brings those rows into
        /// memory, because the AES decryption cannot run in SQL. The decrypted text must equal
        /// senha exactly. The first matching user is returned, or null if none matches.
        /// </summary>
        public Usuario Autenticar(string login, string senha)
        {
            return _context.Usuarios
                .AsNoTracking()
                .Include(x => x.Funcionario)
                .ThenInclude(x => x.Pessoa)
                .Where(x => !x.Eliminado && x.Login.ToUpper() == login.ToUpper())
                .ToList()
                .Where(x => Cryptografia.DecryptStringAES(x.Senha, x.ChaveCriptografia) == senha)
                .FirstOrDefault();
        }
        #endregion
    }
}
