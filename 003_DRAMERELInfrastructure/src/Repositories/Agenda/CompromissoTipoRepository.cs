/*
 * Stores and reads CompromissoTipo rows through the shared DRAMERELContext; writes only set
 * tracking state for a later save, and reads return untracked entities. Listing and name search
 * skip rows whose Eliminado flag is set, while lookup by id does not.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Agenda
{
    public class CompromissoTipoRepository : ICompromissoTipoRepository
    {
        /************************************************
                            Atributo
        ************************************************/
        private DRAMERELContext _context;

        /************************************************
                           Construtor
        ************************************************/
        public CompromissoTipoRepository(DRAMERELContext context) => 
            _context = context;

        /************************************************
                             Métodos
        ************************************************/
        public void Atualizar(CompromissoTipo tipo) {
            _context.Entry<CompromissoTipo>(tipo).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Inserir(CompromissoTipo tipo) {
            _context.CompromissoTipos.Add(tipo);
        }

        public CompromissoTipo RecuperarPorId(Guid id) {
            return _context.CompromissoTipos
                .AsNoTracking()
                .FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Case-insensitive prefix search: both sides are lowered, so "Reu" becomes the pattern
        /// "reu%" and matches "Reunião". A % or _ in the input still acts as a wildcard, an empty
        /// string matches every row not eliminated, a null name makes the query fail, and no order
        /// is applied.
        /// </summary>
        public IEnumerable<CompromissoTipo> RecuperarPorNome(string nomeTipo) {
            return _context.CompromissoTipos
                .AsNoTracking()
                .Where(x => 
                    !x.Eliminado && 
                    EF.Functions.Like((x.NomeTipo.ToLower()), $"{nomeTipo.ToLower()}%"))
                .ToList();
        }

        public IEnumerable<CompromissoTipo> RecuperarTodos() {
            return _context.CompromissoTipos
                .AsNoTracking()
                .Where(x => !x.Eliminado)
                .ToList();
        }
    }
}
