/*
 * Persists Contador and its ContadorEmpresa links through the shared context, staging writes only.
 * Reads are untracked and return one of three things: id-plus-name projections of the linked
 * Pessoa for lookups, a company's link, or a full Contador graph.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.ContadorCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ContadorRepository : IContadorRepository
    {
        private DRAMERELContext _context;
        public ContadorRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(Contador contador)
        {
            // Setting the state affects only this entity, not its loaded ContadorEmpresas or
            // Pessoa, so changes to links must go through AtualizarEmpresa.
            _context.Entry(contador).State = EntityState.Modified;
        }

        public void AtualizarEmpresa(ContadorEmpresa contadorEmpresa)
        {
            _context.Entry(contadorEmpresa).State = EntityState.Modified;
        }

        public void Eliminar(Contador contador)
        {
            _context.Contadores.Remove(contador);
        }

        public void Inserir(Contador contador)
        {
            _context.Contadores.Add(contador);
        }

        public void InserirEmpresa(ContadorEmpresa contadorEmpresa)
        {
            _context.ContadorEmpresas.Add(contadorEmpresa);
        }

        public ContadorBuscarCommand ProcurarPorId(Guid id)
        {
            // The name comes through the Pessoa navigation in Select, which produces the join; the
            // result is null if the id is absent.
            return _context.Contadores.AsNoTracking().Include(x=>x.Pessoa).Where(x => x.Id == id).Select(x => new ContadorBuscarCommand(x.Id, x.Pessoa.Nome)).FirstOrDefault();
        }

        public ICollection<ContadorBuscarCommand> ProcurarPorTexto(string texto)
        {
            // Case-insensitive prefix search on the person's name, for example "ana" becomes
            // "ANA%". Unlike the account search, these results are not ordered.
            return _context.Contadores.AsNoTracking().Include(x => x.Pessoa).Where(x => EF.Functions.Like(x.Pessoa.Nome.ToUpper(), texto.ToUpper() + "%")).Select(x => new ContadorBuscarCommand(x.Id, x.Pessoa.Nome)).ToList();
        }

        public ContadorEmpresa RecuperarContadorEmpresaPorEmpresaId(byte empresaId)
        {
            // Without an ordering, if a company has several link rows, which one comes first is
            // not determined; the result is null if there are none.
            return _context.ContadorEmpresas.AsNoTracking().Where(x => x.EmpresaId == empresaId).FirstOrDefault();
        }

        public Contador RecuperarPorId(Guid id)
        {
            // Loads the links and the person with their city in one untracked graph.
            return _context.Contadores.AsNoTracking().Include(x => x.ContadorEmpresas).Include(x => x.Pessoa).ThenInclude(x => x.Cidade).Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
