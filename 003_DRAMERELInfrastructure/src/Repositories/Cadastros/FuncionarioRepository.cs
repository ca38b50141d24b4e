/*
 * Reads and stages changes for Funcionario rows, each linked to a Pessoa, through the shared
 * DRAMERELContext. The write methods only add, attach or mark entities in the context and never
 * save, so nothing reaches the database until the caller saves that context. The lookups load
 * Pessoa and run without tracking, so the entities they return are detached, and passing one to
 * Atualizar or Eliminar attaches it. Unificar alone loads tracked entities, to move Funcionario
 * rows from one Pessoa to another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class FuncionarioRepository : IFuncionarioRepository
    {
        private DRAMERELContext _context;

        public FuncionarioRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Marking the entity Modified attaches a detached instance and makes the save write all
        /// its columns, not only the changed ones.
        /// </summary>
        public void Atualizar(Funcionario funcionario)
        {
            _context.Entry(funcionario).State = EntityState.Modified;
        }

        public void Inserir(Funcionario funcionario)
        {
            _context.Funcionarios.Add(funcionario);
        }

        /// <summary>
        /// Substring match: "ana" becomes "%ana%" and also matches "Mariana". Unlike
        /// RecuperarTodos, eliminated rows are included.
        /// </summary>
        public IEnumerable<Funcionario> RecuperarNome(string nome)
        {
            return _context.Funcionarios
                .Include(x => x.Pessoa)
                .AsNoTracking()
                .Where(x => EF.Functions.Like(x.Pessoa.Nome, string.Format("%{0}%", nome)))
                .OrderBy(x => x.Pessoa.Nome)
                .ToList();
        }

        public Funcionario RecuperarPorCpfCnpj(CPFCNPJ documento)
        {
            return _context.Funcionarios
                .Include(x => x.Pessoa)
                .AsNoTracking()
                .Where(FuncionarioSpecs.RecuperarPorCpfCnpj(documento))
                .FirstOrDefault();
        }

        public Funcionario RecuperarPorID(Guid id)
        {
            return _context.Funcionarios
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Leaves out eliminated rows and the row whose Id is the empty Guid, and sorts by Pessoa
        /// name.
        /// </summary>
        public IEnumerable<Funcionario> RecuperarTodos()
        {
            return _context.Funcionarios
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(x => x.Eliminado == false && x.Id != new Guid())
                .OrderBy(x => x.Pessoa.Nome)
                .ToList();
        }

        public void Eliminar(Funcionario funcionario)
        {
            _context.Funcionarios.Remove(funcionario);
        }

        public void Eliminar(Guid id)
        {
            // The loaded entity is untracked, so Remove attaches it and marks it Deleted.
            var model = RecuperarPorID(id);
            Eliminar(model);
        }

        /// <summary>
        /// Prefix match with both sides upper-cased, so "jo" becomes "JO%" and matches "Jose". Only
        /// Id and name are projected.
        /// </summary>
        public IEnumerable<FuncionarioBuscarCommand> ProcurarPorTexto(string nome)
        {
            return _context.Funcionarios
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(x => x.Eliminado == false && x.Id != new Guid() && EF.Functions.Like(x.Pessoa.Nome.ToUpper(), nome.ToUpper()+"%"))
                .OrderBy(x => x.Pessoa.Nome)
                .Select(x => new FuncionarioBuscarCommand(x.Id, x.Pessoa.Nome)).ToList();
        }

        /// <summary>
        /// Returns null for the empty Guid as well as for an unknown id.
        /// </summary>
        public FuncionarioBuscarCommand ProcurarPorID(Guid id)
        {
            return _context.Funcionarios
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(x => x.Id != new Guid() && x.Id == id)
                .Select(x => new FuncionarioBuscarCommand(x.Id, x.Pessoa.Nome)).FirstOrDefault();
        }

        public Funcionario RecuperarPorNumeroCartao(string numeroCartao)
        {
            return _context.Funcionarios
                .Include(x => x.Pessoa)
                .AsNoTracking()
                .Where(x => x.NumeroCartao == numeroCartao)
                .FirstOrDefault();
        }

        public void Unificar(Guid pessoaIdCorreta, Guid pessoaIdEliminar)
        {
            // Loaded with tracking so that the changed PessoaId is picked up on save. An empty
            // list leaves the context unchanged.
            var model = _context.Funcionarios.Where(x => x.PessoaId == pessoaIdEliminar).ToList();

            if (model == null)
                return;

            foreach (var m in model)
            {
                m.AtualizarPessoaId(pessoaIdCorreta);
                _context.Entry(m).State = EntityState.Modified;
            }
        }

        public bool ExistePessoaId(Guid pessoaId)
        {
            return _context.Funcionarios.Any(x => x.PessoaId == pessoaId);
        }
    }
}
