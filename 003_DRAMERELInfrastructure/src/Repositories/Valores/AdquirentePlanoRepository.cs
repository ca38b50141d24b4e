/*
 * Handles AdquirenteBandeiraPlano entities through the AdquirentesBandeirasPlanos set, even though
 * the class name only mentions a plan. It stages changes on the context for a later save and reads
 * by id without tracking.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Valores
{
    public class AdquirentePlanoRepository : IAdquirentePlanoRepository
    {
        private DRAMERELContext _context;

        public AdquirentePlanoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region .: Methods :.
        public void Atualizar(AdquirenteBandeiraPlano plano)
        {
            // Marking the entity Modified makes the next save update every column, whether or not
            // that column changed.
            _context.Entry(plano).State = EntityState.Modified;
        }

        public void Eliminar(Guid id)
        {
            // The entity from RecuperarPorId is untracked, so Remove must attach it before it can
            // be deleted.
            _context.AdquirentesBandeirasPlanos.Remove(RecuperarPorId(id));
        }

        public void Inserir(AdquirenteBandeiraPlano plano)
        {
            _context.AdquirentesBandeirasPlanos.Add(plano);
        }

        public AdquirenteBandeiraPlano RecuperarPorId(Guid id)
        {
            return _context.AdquirentesBandeirasPlanos.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public bool VerificarExistenciaPorId(Guid id)
        {
            // Holds only when exactly one row has this id.
            return _context.AdquirentesBandeirasPlanos.AsNoTracking().Where(x => x.Id == id).Count() == 1;
        }
        #endregion
    }
}
