/*
 * Reads and stages writes for product subgroups on the shared DRAMEREL context. Inserir and
 * Atualizar only mark entities on the context, and EF Core writes them when that context's
 * SaveChanges runs. Reads are untracked, so an entity obtained here must be passed back through
 * Atualizar to be updated.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoSubgrupoRepository : IProdutoSubgrupoRepository
    {
        private DRAMERELContext _context;

        public ProdutoSubgrupoRepository(DRAMERELContext context)
        {
            this._context = context;
        }

        public void Atualizar(ProdutoSubgrupo subgrupo)
        {
            // Marking the whole entry Modified attaches a detached entity and updates every
            // column, not only the changed ones.
            this._context.Entry(subgrupo).State = EntityState.Modified;
        }

        public void Inserir(ProdutoSubgrupo subgrupo)
        {
            this._context.ProdutoSubgrupos.Add(subgrupo);
        }

        public List<ProdutoSubgrupo> ProcurarPorNome(string nome)
        {
            // Matches the name anywhere in the text. An empty name gives the pattern "%%", which
            // returns every subgroup not eliminated.
            return this._context.ProdutoSubgrupos.AsNoTracking().Where(x => x.Eliminado == false && EF.Functions.Like(x.NomeSubgrupo, $"%{nome}%")).OrderBy(x => x.NomeSubgrupo).ToList();
        }

        public ProdutoSubgrupo RecuperarPorId(Guid id)
        {
            // Returns null when no row matches; eliminated subgroups are still returned here.
            return this._context.ProdutoSubgrupos.AsNoTracking().FirstOrDefault(x => x.Id == id);
        }

        public List<ProdutoSubgrupo> RecuperarPorProdutoGrupoId(Guid produtoGrupoId)
        {
            // Dapper runs this SQL on the context's connection. The join with Produto keeps only
            // subgroups used by at least one product of the group, and DISTINCT turns a subgroup
            // shared by several such products into one row.
            return this._context.Connection()
                .Query<ProdutoSubgrupo>($"SELECT DISTINCT PS.* FROM \"Produto\" AS P Inner Join \"ProdutoSubgrupo\" AS PS On P.\"ProdutoSubgrupoId\" = PS.\"Id\" Where P.\"ProdutoGrupoId\" = @produtoGrupoId And PS.\"Eliminado\" = false",
                new { produtoGrupoId }).ToList();
        }
    }
}
