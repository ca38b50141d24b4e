/*
 * Reads and writes Cidade rows through a DRAMERELContext. The write methods only change tracking
 * state and leave the save to whoever owns the context. Queries run with AsNoTracking, and several
 * of them project into CidadeBuscarCommand, which holds just Id, NomeCidade, UF and CodigoIbge.
 * Filters come either from CidadeSpecs expressions or from inline lambdas.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class CidadeRepository : ICidadeRepository
    {
        private DRAMERELContext _context;

        public CidadeRepository(DRAMERELContext context)
        {
            _context = context;
        }
   
        public void Atualizar(Cidade cidade)
        {
            // Attaches the instance if it is untracked and flags all its properties for update.
            _context.Entry(cidade).State = EntityState.Modified;
        }

        public void Inserir(Cidade cidade)
        {
            _context.Cidades.Add(cidade);
        }

        public IEnumerable<Cidade> RecuperarPorEstado(string uf)
        {
            // Applies the CidadeSpecs filter for the state, then sorts by NomeCidade in the query
            // before the list is materialised.
            return _context.Cidades.AsNoTracking()
                .Where(CidadeSpecs.RecuperarPorEstado(uf))
                .OrderBy(x => x.NomeCidade)
                .ToList();
        }

        public IEnumerable<Cidade> RecuperarNome(string nome)
        {
            return _context.Cidades.AsNoTracking()
                .Where(CidadeSpecs.RecuperarPorNome(nome))
                .OrderBy(x => x.NomeCidade)
                .ToList();
        }

        public Cidade RecuperarPorID(Guid id)
        {
            return _context.Cidades.AsNoTracking()
                .Where(CidadeSpecs.RecuperarPorID(id))
                .FirstOrDefault();
        }

        public IEnumerable<Cidade> RecuperarTodos()
        {
            return _context.Cidades.AsNoTracking()
                .OrderBy(x => x.NomeCidade)
                .ToList();
        }

        public void Eliminar(Cidade cidade)
        {
            _context.Cidades.Remove(cidade);
        }

        public void Eliminar(Guid id)
        {
            // The loaded entity is untracked, and Remove attaches it and marks it Deleted. When no
            // city has the id, RecuperarPorID returns null, and that null is what Remove receives.
            var cidade = RecuperarPorID(id);
            Eliminar(cidade);
        }


        public IEnumerable<CidadeBuscarCommand> ProcurarPorNome(string texto)
        {
            // Both sides are upper-cased, so the prefix match ignores case whatever the column
            // collation: "cam" becomes CAM% and matches Campinas.
            return _context.Cidades.AsNoTracking()
                .Where(x => EF.Functions.Like(x.NomeCidade.ToUpper(), texto.ToUpper() + "%"))
                .OrderBy(x => x.NomeCidade)
                .Select(x => new CidadeBuscarCommand(x.Id, x.NomeCidade, x.UF, x.CodigoIbge))
                .ToList();
        }

        public CidadeBuscarCommand ProcurarPorId(Guid id)
        {
            return _context.Cidades.AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => new CidadeBuscarCommand(x.Id, x.NomeCidade, x.UF, x.CodigoIbge))
                .FirstOrDefault();
        }

        public Cidade RecuperarPorCodigoIbge(string codigoIbge)
        {
            // Returns null when no row has the code. ObterPorCodigoIbge runs the same query.
            return _context.Cidades.AsNoTracking().Where(x => x.CodigoIbge == codigoIbge).FirstOrDefault();
        }

        public CidadeBuscarCommand ProcurarPorNomeEUf(string nomeCidade, string uf)
        {
            // The name comparison ignores case through ToUpper, while uf is compared exactly as
            // passed. With several matches, FirstOrDefault takes whichever row comes first, since
            // there is no ordering.
            return _context.Cidades.AsNoTracking()
                .Where(x => x.NomeCidade.ToUpper() == nomeCidade.ToUpper() && x.UF == uf)
                .Select(x => new CidadeBuscarCommand(x.Id, x.NomeCidade, x.UF, x.CodigoIbge))
                .FirstOrDefault();
        }

        public Cidade ObterPorCodigoIbge(string ibge)
        {
            return _context.Cidades.AsNoTracking().Where(x => x.CodigoIbge == ibge).FirstOrDefault();
        }
    }
}
