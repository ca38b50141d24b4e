/*
 * Reads and stages writes of suppliers through one shared EF Core context. The write methods only
 * stage changes: Inserir adds an entity and Atualizar marks a whole entity as modified. Nothing
 * here saves, so the caller must save the context afterwards. Every read is untracked and loads
 * the linked Pessoa. The search methods project each row to a FornecedorBuscarCommand holding the
 * id, the person's name, the document and the city name.
 */
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Infrastructure.Persistence.Contexts;

using Microsoft.EntityFrameworkCore;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class FornecedorRepository : IFornecedorRepository
    {
        private DRAMERELContext _context;
        public FornecedorRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// The entity is attached if it is not tracked, and every column is written on save, not
        /// only the changed ones.
        /// </summary>
        public void Atualizar(Fornecedor fornecedor)
        {
            _context.Entry(fornecedor).State = EntityState.Modified;
        }

        public void Inserir(Fornecedor fornecedor)
        {
            _context.Fornecedores.Add(fornecedor);
        }

        /// <summary>
        /// The whole result is loaded into a list, sorted by the person's name, so it no longer
        /// needs the context.
        /// </summary>
        public IEnumerable<Fornecedor> RecuperarNome(string nome)
        {
            return _context.Fornecedores
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(FornecedorSpecs.RecuperarNome(nome))
                .OrderBy(x => x.Pessoa.Nome)
                .ToList();
        }

        public Fornecedor? RecuperarPorCpfCnpj(CPFCNPJ documento)
        {
            return _context.Fornecedores
                .Include(x => x.Pessoa)
                .Where(FornecedorSpecs.RecuperarPorCpfCnpj(documento))
                .AsNoTracking()
                .FirstOrDefault();
        }

        public Fornecedor? RecuperarPorId(Guid id)
        {
            return _context.Fornecedores
                .Include(x => x.Pessoa)
                .Where(FornecedorSpecs.RecuperarPorID(id))
                .AsNoTracking()
                .FirstOrDefault();
        }

        public IEnumerable<Fornecedor> RecuperarTodos()
        {
            return _context.Fornecedores
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(x => x.Eliminado == false)
                .OrderBy(x => x.Pessoa.Nome)
                .ToList();
        }

        /// <summary>
        /// RecuperarPorId returns an untracked copy. Atualizar attaches that copy as modified, so
        /// the change made by Eliminar is written on the next save. If no supplier has this id, the
        /// call on the null result throws a NullReferenceException.
        /// </summary>
        public void Eliminar(Guid id)
        {
            var fornecedor = RecuperarPorId(id)!;
            fornecedor.Eliminar();
            Atualizar(fornecedor);
        }

        /// <summary>
        /// Both the name and the search text are uppercased, so the match ignores case; % or _ in
        /// the text act as wildcards.
        /// </summary>
        public IEnumerable<FornecedorBuscarCommand> ProcurarPorTexto(string nome)
        {
            // For example, "ana" becomes the pattern "%ANA%", which matches "MARIANA". Suppliers
            // with Eliminado set are left out.
            return _context.Fornecedores
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Eliminado == false && EF.Functions.Like(x.Pessoa.Nome.ToUpper(), String.Format("%{0}%", nome).ToUpper()))
                .OrderBy(x => x.Pessoa.Nome)
                .Select(x => new FornecedorBuscarCommand(x.Id, x.Pessoa.Nome, x.Pessoa.CpfCnpj.Documento, x.Pessoa.Cidade.NomeCidade))
                .ToList();
        }

        /// <summary>
        /// Unlike ProcurarPorTexto, this does not filter on Eliminado, so an eliminated supplier is
        /// still returned. It returns null when the id is absent.
        /// </summary>
        public FornecedorBuscarCommand? ProcurarPorId(Guid id)
        {
            return _context.Fornecedores
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Id == id)
                .Select(x => new FornecedorBuscarCommand(x.Id, x.Pessoa.Nome, x.Pessoa.CpfCnpj.Documento, x.Pessoa.Cidade.NomeCidade))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the first supplier linked to the given person, or null if there is none.
        /// Eliminado is not checked.
        /// </summary>
        public FornecedorBuscarCommand? RecuperarPorPessoaId(Guid pessoaId)
        {
            return _context.Fornecedores
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.PessoaId == pessoaId)
                .Select(x => new FornecedorBuscarCommand(x.Id, x.Pessoa.Nome, x.Pessoa.CpfCnpj.Documento, x.Pessoa.Cidade.NomeCidade))
                .FirstOrDefault();
        }
    }
}
