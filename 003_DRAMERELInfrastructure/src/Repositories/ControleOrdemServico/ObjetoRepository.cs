/*
 * Stages inserts and updates of Objeto on the shared DRAMERELContext without saving it. Reads
 * return untracked Objeto rows, either by id or by a name search limited to active rows.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.ControleOrdemServico
{
    public class ObjetoRepository : IObjetoRepository
    {
        private DRAMERELContext _context;
        public ObjetoRepository(DRAMERELContext context)
        {
            _context = context;
        }


        /// <summary>
        /// Marks the whole entity Modified, so the caller's later save writes every column. EF Core
        /// throws if this context already tracks another instance with the same key.
        /// </summary>
        public void Atualizar(Objeto objeto)
        {
            _context.Entry(objeto).State = EntityState.Modified;
        }

        public void Eliminar(Objeto objeto)
        {
        }

        public void Inserir(Objeto objeto)
        {
            _context.Objetos.Add(objeto);
        }

        /// <summary>
        /// Upper-cases both sides for a case-insensitive substring match, e.g. "ole" finds "Oleo
        /// Motor"; a null nome throws before the query runs.
        /// </summary>
        public IEnumerable<Objeto> ProcurarPorNome(string nome)
        {
            var result = _context
                            .Objetos
                            .AsNoTracking()
                            .Where(x => x.Ativo && EF.Functions.Like(x.NomeObjeto.ToUpper(), $"%{nome.ToUpper()}%"))
                            .OrderBy(x => x.NomeObjeto)
                            .ToList();

            return result;
        }

        public Objeto RecuperarPorId(Guid id)
        {
            var result = _context
                            .Objetos
                            .AsNoTracking()
                            .Where(x => x.Id == id)
                            .FirstOrDefault();

            return result;
        }
    }
}
