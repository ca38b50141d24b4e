/*
 * Stages inserts and updates of Motoboy rows in the shared DRAMERELContext without saving them,
 * and offers no-tracking lookups by name and by id.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class MotoboyRepository : IMotoboyRepository
    {
        private DRAMERELContext _context;

        public MotoboyRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Setting the state to Modified attaches a detached Motoboy, such as one from
        /// RecuperarPorId, and writes all its columns on save.
        /// </summary>
        public void Atualizar(Motoboy motoboy)
        {
            _context.Entry(motoboy).State = EntityState.Modified;
        }

        public void Inserir(Motoboy motoboy)
        {
            _context.Motoboys.Add(motoboy);
        }

        public IEnumerable<Motoboy> ProcurarPorNome(string nome)
        {
            // Prefix match on the name with no case folding; an empty name returns every courier not eliminated.
            return _context.Motoboys
                .AsNoTracking()
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.Nome, nome + "%")).ToList();
        }

        /// <summary>
        /// Unlike ProcurarPorNome, this does not exclude eliminated couriers. It returns null when
        /// the id is unknown.
        /// </summary>
        public Motoboy RecuperarPorId(Guid id)
        {
            return _context.Motoboys.AsNoTracking().FirstOrDefault(x => x.Id == id);
        }
    }
}
