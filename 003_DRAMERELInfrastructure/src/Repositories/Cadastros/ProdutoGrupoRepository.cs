/*
 * Stores and reads product groups through the shared Entity Framework Core context. Inserir and
 * Atualizar only stage changes in the change tracker, while every query reads with AsNoTracking,
 * so returned entities are detached. Lookups return either the ProdutoGrupo entity or a
 * ProdutoGrupoBuscarCommand with just Id, NomeGrupo and Imagem. Nothing here calls SaveChanges, so
 * whoever owns the context decides when staged changes are written.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoGrupoRepository : IProdutoGrupoRepository
    {
        private DRAMERELContext _context;

        public ProdutoGrupoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ProdutoGrupo grupo)
        {
            // Attaches the entity if it is untracked and marks every property as modified, so the
            // later UPDATE writes all columns, not only the changed ones.
            _context.Entry(grupo).State = EntityState.Modified;
        }

        public ProdutoGrupoBuscarCommand ProcurarPorId(Guid id)
        {
            // Returns null when no row matches the spec; if several match, the OrderBy makes the
            // first by NomeGrupo win.
            return _context.ProdutosGrupos
                .AsNoTracking()
                .Where(ProdutoGrupoSpecs.RecuperarPorID(id))
                .OrderBy(x => x.NomeGrupo)
                .Select(g => new ProdutoGrupoBuscarCommand(g.Id, g.NomeGrupo, g.Imagem))
                .FirstOrDefault();
        }

        public IEnumerable<ProdutoGrupoBuscarCommand> ProcurarPorTexto(string nome)
        {
            return this._context.ProdutosGrupos
                .AsNoTracking()
                .Where(g => g.Eliminado == false && EF.Functions.Like(g.NomeGrupo.ToUpper(), nome.ToUpper() + "%"))
                .OrderBy(x => x.NomeGrupo)
                .Select(g => new ProdutoGrupoBuscarCommand(g.Id, g.NomeGrupo, g.Imagem))
                .AsEnumerable();
        }

        public void Inserir(ProdutoGrupo grupo)
        {
            _context.ProdutosGrupos.Add(grupo);
        }

        public IEnumerable<ProdutoGrupo> RecuperarNome(string nome)
        {
            return _context.ProdutosGrupos
                .AsNoTracking()
                .Where(ProdutoGrupoSpecs.RecuperarPorNome(nome))
                .OrderBy(x => x.NomeGrupo)
                .AsEnumerable();
        }

        public ProdutoGrupo RecuperarPorID(Guid id)
        {
            // The entity comes back detached, so edits to it are saved only after passing it to
            // Atualizar.
            return _context.ProdutosGrupos
                .AsNoTracking()
                .Where(ProdutoGrupoSpecs.RecuperarPorID(id))
                .FirstOrDefault();
        }

        public IEnumerable<ProdutoGrupo> RecuperarTodos()
        {
            return _context.ProdutosGrupos
                .AsNoTracking()
                .Where(x => x.Eliminado == false)
                .OrderBy(x => x.NomeGrupo)
                .AsEnumerable();
        }

        public IEnumerable<ProdutoGrupoBuscarCommand> ProcurarPorFavoritos()
        {
            return this._context.ProdutosGrupos
                .AsNoTracking()
                .Where(x => x.Favorito == true)
                .OrderBy(x => x.NomeGrupo)
                .Select(g => new ProdutoGrupoBuscarCommand(g.Id, g.NomeGrupo, g.Imagem))
                .AsEnumerable();
        }
    }
}
