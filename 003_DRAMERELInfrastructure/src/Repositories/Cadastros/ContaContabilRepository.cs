/*
 * Maps ContaContabil to the shared context: writes are only staged there, and reads are untracked.
 * Reads return either full entities or ContaContabilBuscarCommand projections that carry just Id
 * and NomeConta for lookups.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ContaContabilRepository : IContaContabilRepository
    {
        private DRAMERELContext _context;

        public ContaContabilRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ContaContabil contaContabil)
        {
            _context.Entry(contaContabil).State = EntityState.Modified;
        }

        public void Eliminar(ContaContabil contaContabil)
        {
            // Marks the entity Deleted, first attaching it if it came untracked from
            // RecuperarPorId; the DELETE runs when the context saves.
            _context.ContasContabeis.Remove(contaContabil);
        }

        public void Inserir(ContaContabil contaContabil)
        {
            _context.ContasContabeis.Add(contaContabil);
        }

        public ContaContabilBuscarCommand ProcurarPorId(Guid id)
        {
            // Selects only two columns and yields null when no row has the id.
            return _context.ContasContabeis.AsNoTracking().Where(x => x.Id == id).Select(x => new ContaContabilBuscarCommand
            {
                Id = x.Id,
                NomeConta = x.NomeConta
            }).FirstOrDefault();
        }

        public IEnumerable<ContaContabilBuscarCommand> ProcurarPorTexto(string nome)
        {
            // Upper-casing both sides makes the prefix match case-insensitive: "caixa" becomes
            // "CAIXA%" and matches "Caixa Geral". The results are materialized and sorted by name.
            return _context.ContasContabeis.AsNoTracking().Where(x => EF.Functions.Like(x.NomeConta.ToUpper(), nome.ToUpper() + "%")).Select(x => new ContaContabilBuscarCommand
            {
                Id = x.Id,
                NomeConta = x.NomeConta
            }).OrderBy(x=> x.NomeConta).ToList();
        }

        public ContaContabil RecuperarPorId(Guid id)
        {
            return _context.ContasContabeis.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public IEnumerable<ContaContabil> RecuperarTodos()
        {
            // Loads the whole table into memory, untracked.
            return _context.ContasContabeis.AsNoTracking().ToList();
        }
    }
}
