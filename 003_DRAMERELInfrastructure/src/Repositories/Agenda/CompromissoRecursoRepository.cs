using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Agenda
{
    /// <summary>
    /// Repository over the resource table. It stages changes on the shared context and never saves;
    /// the caller commits.
    /// </summary>
    public class CompromissoRecursoRepository : ICompromissoRecursoRepository
    {
        /************************************************
                            Atributo
        ************************************************/
        private DRAMERELContext _context;

        /************************************************
                           Construtor
        ************************************************/
        public CompromissoRecursoRepository(DRAMERELContext context) => 
            _context = context;

        /************************************************
                             Métodos
        ************************************************/
        public void Atualizar(CompromissoRecurso recurso) {
            // Marks every column modified, so the whole row is written on save. Attaching throws
            // if another instance with the same key is already tracked.
            _context.Entry<CompromissoRecurso>(recurso).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Inserir(CompromissoRecurso recurso) {
            _context.CompromissosRecursos.Add(recurso);
        }

        /// <summary>
        /// Prefix match on NomeRecurso, ordered by name. Wildcards in the input still act as
        /// wildcards; an empty string matches every row not eliminated.
        /// </summary>
        public List<CompromissoRecurso> ProcurarPorNome(string nomeRecurso) {
            return _context.CompromissosRecursos
                .AsNoTracking()
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.NomeRecurso, $"{nomeRecurso}%"))
                .OrderBy(x => x.NomeRecurso)
                .ToList();
        }

        /// <summary>
        /// Returns null when no row has the id. Tracked, so the flag set by the deletion handler is
        /// saved by its Commit.
        /// </summary>
        public CompromissoRecurso RecuperarPorId(Guid id) {
            return _context.CompromissosRecursos
                .FirstOrDefault(x => x.Id == id);
        }
    }
}
