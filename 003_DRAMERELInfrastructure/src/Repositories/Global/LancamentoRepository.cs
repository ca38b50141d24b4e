/*
 * Stages the creation, update and removal of Lancamento entries on the shared context, and reads
 * one by id without tracking.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Global
{
    public class LancamentoRepository : ILancamentoRepository
    {
        private DRAMERELContext _context;

        public LancamentoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(Lancamento lancamento)
        {
            _context.Entry(lancamento).State = EntityState.Modified;
        }

        public void Eliminar(Guid id)
        {
            // Find checks entities already tracked before it queries. A missing id gives null,
            // which Remove rejects with an exception.
            var lancamento = _context.Lancamentos.Find(id);
            // Delegates to the entity overload so both paths remove the same way.
            Eliminar(lancamento);
        }

        public void Eliminar(Lancamento lancamento)
        {
            _context.Lancamentos.Remove(lancamento);
        }

        public void Inserir(Lancamento lancamento)
        {
            _context.Lancamentos.Add(lancamento);
        }

        public Lancamento RecuperarPorId(Guid id)
        {
            return _context.Lancamentos.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
