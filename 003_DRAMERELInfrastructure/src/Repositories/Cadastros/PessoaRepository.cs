/*
 * Entity Framework Core repository for Pessoa records. The write methods only stage inserts,
 * updates and removals on the shared context and never save; the caller that owns the context
 * saves them. Reads run as no-tracking queries, so the entities they return are detached from the
 * context. Some lookups return whole Pessoa entities. Others project rows into
 * PessoaBuscarViewCommand with id, document, name and city name. Lookups by client start from
 * Clientes and follow the link to its Pessoa.
 */
using Include.Core.Extensions;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class PessoaRepository : IPessoaRepository
    {
        private DRAMERELContext _context;
        public PessoaRepository(DRAMERELContext context)
        {
            _context = context;
        }
        public void Atualizar(Pessoa cadastro)
        {
            // Update attaches the entity and marks it modified, so instances loaded by the
            // untracked reads below can be passed in.
            _context.Update(cadastro);
        }

        public void Inserir(Pessoa cadastro)
        {
            _context.Pessoas.Add(cadastro);
        }

        public IEnumerable<Pessoa> RecuperarNome(string nome)
        {
            // Prefix match: nome "Ana" becomes the pattern "Ana%", which matches "Ana Souza" but
            // not "Mariana". Case sensitivity follows the database collation.
            return _context.Pessoas.AsNoTracking().Where(x => EF.Functions.Like(x.Nome, string.Format("{0}%", nome))).OrderBy(x => x.Nome).ToList();
        }

        public Pessoa? RecuperarPorCpfCnpj(CPFCNPJ documento)
        {
            return _context.Pessoas.AsNoTracking().Where(p => p.CpfCnpj.Documento == documento.Documento).FirstOrDefault();
        }

        public Pessoa? RecuperarPorId(Guid id)
        {
            return _context.Pessoas.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public IEnumerable<Pessoa> RecuperarTodos()
        {
            return _context.Pessoas.AsNoTracking().OrderBy(x => x.Nome).ToList();
        }
        public void Eliminar(Pessoa cadastro)
        {
            _context.Pessoas.Remove(cadastro);
        }

        public void Eliminar(Guid id)
        {
            // The entity is read untracked and then handed to Remove, which attaches it marked as
            // deleted.
            _context.Pessoas.Remove(this.RecuperarPorId(id));
        }

        public Pessoa? RecuperarPorClienteId(Guid clienteId)
        {
            return _context.Clientes.AsNoTracking().
                Include(x => x.Pessoa).
                ThenInclude(x => x.Cidade).
                Where(x => x.Id == clienteId).
                Select(x => x.Pessoa).
                FirstOrDefault();
        }

        public PessoaBuscarViewCommand? ProcurarPorId(Guid id)
        {
            var p = _context.Pessoas.AsNoTracking().Include(x => x.Cidade).Where(x => x.Id == id);

            // The Select is translated to SQL, so only these four values are read. The city name
            // comes through the Cidade navigation. Returns null when no row has the id.
            return p.Select(x => new PessoaBuscarViewCommand(
                x.Id,
                x.CpfCnpj.Documento,
                x.Nome,
                x.Cidade.NomeCidade)).FirstOrDefault();
        }

        public PessoaBuscarViewCommand? ProcurarPorClienteId(Guid clienteId)
        {
            var t = _context.Clientes.AsNoTracking().
                Include(x => x.Pessoa).
                ThenInclude(x => x.Cidade).
                Where(x => x.Id == clienteId);

            return t.Select(x => new PessoaBuscarViewCommand(
                    x.Pessoa.Id,
                    x.Pessoa.CpfCnpj.Documento,
                    x.Pessoa.Nome,
                    x.Pessoa.Cidade.NomeCidade)).FirstOrDefault();
        }

        public IEnumerable<PessoaBuscarViewCommand> ProcurarPorCpfCnpj(string cpfCnpj)
        {
            // Exact comparison with the stored document text, so the argument must use the same
            // formatting. Several people may share a document, hence a name-ordered list.
            var t = _context.Pessoas.AsNoTracking().Include(x => x.Cidade).Where(x => x.CpfCnpj.Documento == cpfCnpj).OrderBy(x => x.Nome);

            return t.Select(x => new PessoaBuscarViewCommand(
                x.Id,
                x.CpfCnpj.Documento,
                x.Nome,
                x.Cidade.NomeCidade)).ToList();
        }

        public IEnumerable<PessoaBuscarViewCommand> ProcurarPorTexto(string texto)
        {
            // Both sides are upper-cased, so the prefix search ignores case whatever the
            // collation: "jo" becomes "JO%" and matches "João".
            var t = _context.Pessoas.AsNoTracking().Include(x => x.Cidade).Where(x => EF.Functions.Like(x.Nome.ToUpper(), string.Format("{0}%", texto.ToUpper()))).OrderBy(x => x.Nome);

            return t.Select(x => new PessoaBuscarViewCommand(
                x.Id,
                x.CpfCnpj.Documento,
                x.Nome,
                x.Cidade.NomeCidade)).ToList();
        }

        public IEnumerable<Pessoa> RecuperarPorIds(IEnumerable<Guid> pessoaIds)
        {
            // Contains over the id collection is translated to an SQL IN list. Ids with no
            // matching row are skipped, and the result order is not set.
            return _context.Pessoas.AsNoTracking().Include(x => x.Cidade).Where(x => pessoaIds.Contains(x.Id)).ToList();
        }
    }
}
