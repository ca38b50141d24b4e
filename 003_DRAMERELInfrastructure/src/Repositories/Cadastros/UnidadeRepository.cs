/*
 * Stages writes for units, keyed by a string Id, and looks them up. The search methods skip units
 * marked Eliminado and return light UnidadeBuscarCommand pairs of Id and Descricao. RecuperarNome
 * and RecuperarPorId instead apply filters from UnidadeSpecs and return full untracked entities.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class UnidadeRepository: IUnidadeRepository
    {
        private DRAMERELContext _context;

        public UnidadeRepository(DRAMERELContext context)
        {
            this._context = context;
        }

        public void Atualizar(Unidade unidade)
        {
            this._context.Entry(unidade).State = EntityState.Modified;
        }

        public IEnumerable<UnidadeBuscarCommand> ProcurarPorTexto(string nome)
        {
            // A unit matches when its description starts with the text or its Id equals the text
            // exactly. With "KG", a unit whose Id is "KG" is found even if its description starts
            // with something else.
            var unidades = this._context.Unidades.AsNoTracking().Where(u => !u.Eliminado && (EF.Functions.Like(u.Descricao, $"{nome}%") || u.Id == nome));

            // Only Id and Descricao are projected into the command objects, not the full entity.
            return unidades.Select(x => new UnidadeBuscarCommand(x.Id, x.Descricao)).ToList();
        }

        public UnidadeBuscarCommand ProcurarPorId(string id)
        {
            var unidade = this._context.Unidades.AsNoTracking().Where(u => !u.Eliminado && u.Id == id);

            return unidade.Select(x => new UnidadeBuscarCommand(x.Id, x.Descricao)).FirstOrDefault();
        }

        public void Inserir(Unidade unidade)
        {
            this._context.Unidades.Add(unidade);
        }

        public IEnumerable<Unidade> RecuperarNome(string nome)
        {
            var idades = this._context.Unidades.AsNoTracking().Where(UnidadeSpecs.RecuperarNome(nome)).OrderBy(x => x.Descricao);

            return idades.ToList();
        }

        public Unidade RecuperarPorId(string id)
        {
            var unidade = this._context.Unidades.AsNoTracking().Where(UnidadeSpecs.RecuperarPorId(id));

            return unidade.FirstOrDefault();
        }

        public IEnumerable<Unidade> RecuperarTodos()
        {
            return this._context.Unidades.AsNoTracking().Where(x => x.Eliminado == false).OrderBy(x => x.Descricao).ToList();
        }

        public bool ExisteUnidade(string unidade)
        {
            // Unlike the search methods, this does not check Eliminado, so an eliminated unit with
            // the same Id still counts as existing.
            return this._context.Unidades.Any(x => x.Id == unidade);
        }
    }
}
