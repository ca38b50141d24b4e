/*
 * Adds, removes and loads confidential-supplier records for a company through the shared
 * DRAMERELContext, leaving the save to the context's owner.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class FornecedorConfidencialRepository : IFornecedorConfidencialRepository
    {
        private DRAMERELContext _context;

        public FornecedorConfidencialRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Eliminar(FornecedorConfidencial fornecedorConfidencial)
        {
            // Remove on an untracked instance, such as one from RecuperarPorId, attaches it and
            // marks it deleted, and the row is removed on the next save.
            _context.FornecedoresConfidenciais.Remove(fornecedorConfidencial);
        }

        public void Inserir(FornecedorConfidencial fornecedorConfidencial)
        {
            _context.FornecedoresConfidenciais.Add(fornecedorConfidencial);
        }

        public FornecedorConfidencial? RecuperarPorId(Guid id)
        {
            // Loads the supplier and its person together with the record, untracked, and returns
            // null when the id is unknown.
            return _context.FornecedoresConfidenciais
                .AsNoTracking()
                .Include(x => x.Fornecedor)
                .ThenInclude(x => x.Pessoa)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public IEnumerable<FornecedorConfidencial> RecuperarTodosPorEmpresaId(byte empresaId)
        {
            // Returns a materialised list of one company's records with supplier and person
            // loaded, or an empty list when it has none.
            return _context.FornecedoresConfidenciais
                .AsNoTracking()
                .Include(x => x.Fornecedor)
                .ThenInclude(x => x.Pessoa)
                .Where(x => x.EmpresaId == empresaId)
                .ToList();
        }
    }
}
