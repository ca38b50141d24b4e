/*
 * Stages inserts, updates and deletes of price tables on the shared context, and reads them
 * without tracking, including the product prices that belong to one table.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class TabelaPrecoRepository : ITabelaPrecoRepository
    {
        private DRAMERELContext _context;

        public TabelaPrecoRepository(DRAMERELContext context)
        {
            this._context = context;
        }

        public void Atualizar(TabelaPreco tabela)
        {
            this._context.Entry(tabela).State = EntityState.Modified;
        }

        public void Eliminar(TabelaPreco tabela)
        {
            // Remove also attaches an untracked entity, such as one from RecuperarPorId, and marks
            // it Deleted, so its row is deleted on save.
            this._context.TabelasPrecos.Remove(tabela);
        }

        public void Inserir(TabelaPreco tabela)
        {
            this._context.TabelasPrecos.Add(tabela);
        }

        public List<TabelaPreco> Procurar(string texto)
        {
            // Matches the text anywhere in the name, in no set order. An empty text gives "%%" and
            // returns every table, with no Eliminado filter.
            return this._context.TabelasPrecos.AsNoTracking().Where(x => EF.Functions.Like(x.NomeTabela, $"%{texto}%")).ToList();
        }

        public TabelaPreco RecuperarPorId(Guid id)
        {
            return this._context.TabelasPrecos.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public List<ProdutoTabelaPreco> RecuperarPrecoPorTabelaPrecoId(Guid tabelaPrecoId)
        {
            // Returns an empty list when the table has no product prices or the id is unknown.
            return this._context.ProdutosTabelaPrecos.AsNoTracking().Where(x => x.TabelaPrecoId == tabelaPrecoId).ToList();
        }

        public List<TabelaPreco> RecuperarTodas()
        {
            return this._context.TabelasPrecos.AsNoTracking().ToList();
        }
    }
}
