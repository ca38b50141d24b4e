/*
 * Stages inserts, updates and deletes of AdquirenteBandeira rows on the DRAMERELContext and reads
 * them by id without tracking. Nothing here calls SaveChanges, so changes reach the database only
 * when the caller saves that same context instance, for example through UnitOfWork.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Valores
{
    public class AdquirenteBandeiraRepository : IAdquirenteBandeiraRepository
    {
        private DRAMERELContext _context;

        public AdquirenteBandeiraRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region .: Methods :.
        public void Atualizar(AdquirenteBandeira bandeira)
        {
            // Setting Modified attaches a detached entity and flags every property, so the save
            // writes all columns.
            _context.Entry(bandeira).State = EntityState.Modified;
        }

        public void Eliminar(Guid id)
        {
            _context.AdquirentesBandeiras.Remove(RecuperarPorId(id));
        }

        public void Inserir(AdquirenteBandeira bandeira)
        {
            _context.AdquirentesBandeiras.Add(bandeira);
        }

        public AdquirenteBandeira RecuperarPorId(Guid id)
        {
            return _context.AdquirentesBandeiras.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public bool VerificarExistenciaPorId(Guid id)
        {
            // True only when exactly one row matches; zero matches give false.
            return _context.AdquirentesBandeiras.AsNoTracking().Where(x => x.Id == id).Count() == 1;
        }
        #endregion
    }
}
