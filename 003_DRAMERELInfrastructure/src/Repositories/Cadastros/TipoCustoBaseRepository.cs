/*
 * Stages changes to base cost types on the shared context, reads them without tracking, and
 * reports which products reference a given type.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class TipoCustoBaseRepository: ITipoCustoBaseRepository
    {
        private DRAMERELContext _context;

        public TipoCustoBaseRepository(DRAMERELContext context)
        {
            this._context = context;
        }

        public void Alterar(TipoCustoBase tipo)
        {
            this._context.Entry(tipo).State = EntityState.Modified;
        }

        public void Eliminar(TipoCustoBase custo)
        {
            this._context.TiposCustoBase.Remove(custo);
        }

        public void Inserir(TipoCustoBase tipo)
        {
            this._context.TiposCustoBase.Add(tipo);
        }

        public IEnumerable<TipoCustoBase> ProcurarPorNomeCusto(string nomeCusto)
        {
            // Prefix match only: "abc" finds "abcd" but not "xabc". An empty name gives "%" and
            // returns every type.
            return this._context.TiposCustoBase.AsNoTracking().Where(x => EF.Functions.Like(x.NomeCusto, $"{nomeCusto}%")).ToList();
        }

        public TipoCustoBase RecuperarPorId(Guid id)
        {
            return this._context.TiposCustoBase.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();            
        }

        public IEnumerable<Produto> RecuperarProdutosPorTipoCustoBaseId(Guid id)
        {
            // Include loads each product's Estoques in the same query, so the stock collection is
            // filled on the untracked results.
            return this._context.Produtos.AsNoTracking().Include(x => x.Estoques).Where(x => x.TipoCustoBaseId == id).ToList();
        }

        public bool TemProdutoComTipoCustoBaseId(Guid id)
        {
            // Any becomes an existence check in SQL, so no product rows are loaded.
            return this._context.Produtos.Where(x => x.TipoCustoBaseId == id).Any();
        }
    }
}
