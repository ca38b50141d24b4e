/*
 * Reads and stages Medico entities through the injected DRAMERELContext. Insert and update only
 * mark entities for the context's next save. Queries load each Medico with its Pessoa, adding
 * Pessoa's Cidade when full entities are returned, or project lookups to MedicoBuscarCommand
 * id-and-name pairs. Name searches skip rows flagged Eliminado, while single-record lookups do
 * not.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.MedicoCommand;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Persistence.Repositories.Cadastros
{
    public class MedicoRepository : IMedicoRepository
    {
        private DRAMERELContext _context;
        public MedicoRepository(DRAMERELContext context) 
        {
            _context = context;
        }

        /// <summary>
        /// Marks the entity Modified so the next save writes all its columns, attaching it first if
        /// the context was not tracking it.
        /// </summary>
        public void Atualizar(Medico medico)
        {
            _context.Entry(medico).State = EntityState.Modified;
        }

        public void Eliminar(Guid id)
        {
        }

        public void Inserir(Medico medico)
        {
            _context.Medicos.Add(medico);
        }

        /// <summary>
        /// Returns null when no Medico has this Id; the name comes from the joined Pessoa.
        /// </summary>
        public MedicoBuscarCommand ProcurarPorID(Guid id)
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .Where(x => x.Id == id)
                .Select(x => new MedicoBuscarCommand(x.Id, x.Pessoa.Nome))
                .FirstOrDefault();
        }

        /// <summary>
        /// Like with nome + "%" is a prefix match: "Ana" finds "Ana Lima" but not "Mariana".
        /// </summary>
        public IEnumerable<MedicoBuscarCommand> ProcurarPorTexto(string nome)
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.Pessoa.Nome, nome + "%"))
                .Select(x => new MedicoBuscarCommand(x.Id, x.Pessoa.Nome))
                .ToList();
        }

        public IEnumerable<Medico> RecuperarNome(string nome)
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.Pessoa.Nome, nome + "%")).ToList();
        }

        public Medico RecuperarPorCpfCnpj(CPFCNPJ documento)
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Pessoa.CpfCnpj.Documento == documento.Documento)
                .FirstOrDefault();
        }

        public Medico RecuperarPorID(Guid id)
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Matches identificacao exactly against CRM and returns the first Medico found, or null.
        /// </summary>
        public Medico RecuperarPorNumeroCartao(string identificacao)
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.CRM == identificacao).FirstOrDefault();
        }

        /// <summary>
        /// Loads every Medico, including those flagged Eliminado, into one in-memory list.
        /// </summary>
        public IEnumerable<Medico> RecuperarTodos()
        {
            return _context.Medicos
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade).ToList();
        }
    }
}
