/*
 * Stores and reads Compromisso rows through the shared DRAMERELContext; the write methods only
 * change tracking state, and nothing reaches the database until the context saves. Reads are
 * untracked, so an entity read here is attached again when passed to Atualizar or Eliminar.
 */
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
    public class CompromissoRepository : ICompromissoRepository
    {
        /************************************************
                            Atributo
        ************************************************/
        private DRAMERELContext _context;

        /************************************************
                           Construtor
        ************************************************/
        public CompromissoRepository(DRAMERELContext context) => 
            _context = context;

        /************************************************
                             Métodos
        ************************************************/
        public void Atualizar(Compromisso compromisso) {
            // Setting the state to Modified attaches a detached entity and flags every property,
            // so the whole row is updated; this throws if another instance with the same key is
            // already tracked.
            _context.Entry<Compromisso>(compromisso).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Eliminar(Compromisso compromisso) {
            // Deletes the row outright on save, unlike CompromissoTipo, whose reads filter on the
            // Eliminado flag.
            _context.Compromissos.Remove(compromisso);
        }

        public void Inserir(Compromisso compromisso) {
            _context.Compromissos.Add(compromisso);
        }

        public Compromisso RecuperarPorId(Guid i) {
            return _context.Compromissos.AsNoTracking().FirstOrDefault(x => x.Id == i);
        }

        public IEnumerable<Compromisso> RecuperarTodos() {
            return _context.Compromissos.AsNoTracking().ToList();
        }
    }
}
