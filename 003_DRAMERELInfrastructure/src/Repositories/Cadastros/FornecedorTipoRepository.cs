/*
 * Stages and queries supplier types through a shared EF Core context. Writes only stage changes,
 * and reads are untracked.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class FornecedorTipoRepository : IFornecedorTipoRepository
    {
        private DRAMERELContext _context;
        public FornecedorTipoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(FornecedorTipo fornecedorTipo)
        {
            _context.Entry(fornecedorTipo).State = EntityState.Modified;
        }

        /// <summary>
        /// The type is stored only when the caller saves the context.
        /// </summary>
        public void Incluir(FornecedorTipo fornecedorTipo)
        {
            _context.FornecedorTipos.Add(fornecedorTipo);
        }

        /// <summary>
        /// This is a prefix match: "Ma" becomes "Ma%". The query is not run here. It runs when the
        /// result is enumerated, so the context must still be alive then.
        /// </summary>
        public IEnumerable<FornecedorTipo> ProcurarPorNome(string nomeTipo)
        {
            return _context.FornecedorTipos
                .AsNoTracking()
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.NomeTipo, String.Format("{0}%", nomeTipo)))
                .OrderBy(x => x.NomeTipo);
        }

        /// <summary>
        /// Eliminated types are returned too. The result is null if the id is absent.
        /// </summary>
        public FornecedorTipo? RecuperarPorId(Guid id)
        {
            return _context.FornecedorTipos
                .AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }
    }
}
