/*
 * Stages inserts and full-row updates of ClienteTipo on the shared context, and reads untracked
 * rows either by Id or by a name prefix that skips eliminated rows.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    /// <summary>
    /// Writes stage changes in the shared DRAMERELContext only; nothing here calls SaveChanges, so the
    /// caller commits.
    /// </summary>
    public class ClienteTipoRepository : IClienteTipoRepository
    {
        private DRAMERELContext _context;
        public ClienteTipoRepository(DRAMERELContext context)
        {
            _context = context;
        }
        public void Atualizar(ClienteTipo tipo)
        {
            // Attaches a detached instance, such as one returned by RecuperarPorId, and marks
            // every property as modified, so all columns are written.
            _context.Entry(tipo).State = EntityState.Modified;
        }

        public void Inserir(ClienteTipo tipo)
        {
            _context.ClientesTipos.Add(tipo);
        }

        public ClienteTipo RecuperarPorId(Guid id)
        {
            return _context.ClientesTipos.AsNoTracking().FirstOrDefault(x => x.Id == id);
        }
        public IEnumerable<ClienteTipo> RecuperarPorNomeTipo(string nomeTipo)
        {
            // The query is not materialized here; it runs when the caller enumerates it, so the
            // context must still be alive then. For example, "Pes" becomes the pattern "Pes%".
            return _context.ClientesTipos.AsNoTracking().Where(x => x.Eliminado == false && EF.Functions.Like(x.NomeTipo, string.Format("{0}%", nomeTipo)));
        }
    }
}
