/*
 * Queues adds, full-entity updates and deletes of AdquirenteMeio on the context, and reads by id
 * untracked. Writes take effect only when the same context is later saved.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Valores
{
    public class AdquirenteMeioRepository : IAdquirenteMeioRepository
    {
        private DRAMERELContext _context;

        public AdquirenteMeioRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region .: Methods :.
        public void Atualizar(AdquirenteMeio meio)
        {
            _context.Entry(meio).State = EntityState.Modified;
        }

        public void Eliminar(Guid id)
        {
            // Remove attaches the untracked copy returned by RecuperarPorId and marks it Deleted
            // for the next save.
            _context.AdquirentesMeios.Remove(RecuperarPorId(id));
        }

        public void Inserir(AdquirenteMeio meio)
        {
            _context.AdquirentesMeios.Add(meio);
        }

        public AdquirenteMeio RecuperarPorId(Guid id)
        {
            return _context.AdquirentesMeios.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public bool VerificarExistenciaPorId(Guid id)
        {
            // Counts matches, so the result is false for zero rows and for more than one.
            return _context.AdquirentesMeios.AsNoTracking().Where(x => x.Id == id).Count() == 1;
        }
        #endregion
    }
}
