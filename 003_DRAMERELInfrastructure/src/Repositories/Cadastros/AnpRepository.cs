/*
 * Wraps the Anp set of a DRAMERELContext. Inserir, Atualizar and Eliminar only mark entities as
 * Added, Modified or Deleted, so nothing is written until the shared context is saved elsewhere.
 * Both reads return untracked entities.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class AnpRepository : IAnpRepository
    {
        private DRAMERELContext _context;

        public AnpRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(Anp anp)
        {
            // Attaches an untracked instance and flags every column, so the whole row is
            // overwritten on save.
            _context.Entry(anp).State = EntityState.Modified;
        }

        public void Eliminar(Anp anp)
        {
            _context.Anp.Remove(anp);
        }

        public void Inserir(Anp anp)
        {
            _context.Anp.Add(anp);
        }

        public IEnumerable<Anp> ProcurarPorDescricao(string descricao)
        {
            return _context.Anp.AsNoTracking()
                .Where(x => EF.Functions.Like(x.Descricao, descricao + "%"))
                .ToList();
            
        }

        public Anp RecuperarPorCodigoAnp(string codigoAnp)
        {
            return _context.Anp.AsNoTracking().Where(x => x.CodigoAnp == codigoAnp).FirstOrDefault();
        }
    }
}
