/*
 * Mirrors ObjetoRepository for ObjetoValor: inserts and updates are only staged on the shared
 * context, and reads return untracked rows, either by id or by a case-insensitive identification
 * search over active rows.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.ControleOrdemServico
{
    public class ObjetoValorRepository : IObjetoValorRepository
    {
        private DRAMERELContext _context;
        public ObjetoValorRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ObjetoValor objeto)
        {
            _context.Entry(objeto).State = EntityState.Modified;
        }

        public void Eliminar(ObjetoValor objeto)
        {
        }

        public void Inserir(ObjetoValor objeto)
        {
            _context.ObjetosValores.Add(objeto);
        }

        /// <summary>
        /// Matches identificacao anywhere in Identificacao, ignoring case, e.g. "abc" finds
        /// "XABC1". There is no OrderBy, so row order is whatever the database returns.
        /// </summary>
        public IEnumerable<ObjetoValor> ProcurarPorIdentificacao(string identificacao)
        {
            var result = _context
                            .ObjetosValores
                            .AsNoTracking()
                            .Where(x => x.Ativo && EF.Functions.Like(x.Identificacao.ToUpper(), $"%{identificacao.ToUpper()}%"))
                            .ToList();

            return result;
        }

        /// <summary>
        /// Returns null when no row has this Id; the Ativo flag is not checked here.
        /// </summary>
        public ObjetoValor RecuperarPorId(Guid id)
        {
            var result = _context
                            .ObjetosValores
                            .AsNoTracking()
                            .Where(x => x.Id == id)
                            .FirstOrDefault();

            return result;
        }
    }
}
