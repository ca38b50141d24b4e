/*
 * Stages delivery inserts, updates and deletes on the shared context and reads deliveries
 * untracked. Nothing here saves, so changes persist only when the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Pedido;

public class EntregaRepository : IEntregaRepository
{
    private DRAMERELContext _context;
    public EntregaRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public void Atualizar(VendaEntrega entrega) 
    {
        // Setting Modified attaches an untracked entity, like those returned below, and flags
        // every property for update.
        _context.Entry(entrega).State = EntityState.Modified;
    }

    public void Eliminar(VendaEntrega entrega)
    {
        _context.Entregas.Remove(entrega);
    }

    public void Inserir(VendaEntrega entrega)
    {
        _context.Entregas.Add(entrega);
    }

    public VendaEntrega? RecuperarPorVendaId(Guid vendaId)
    {
        // SingleOrDefault returns null when no delivery has the vendaId and throws if several do;
        // Cidade comes loaded.
        var entrega = _context.Entregas
            .AsNoTracking()
            .Include(x => x.Cidade)
            .SingleOrDefault(x => x.VendaId == vendaId);

        return entrega;
    }

    public VendaEntrega? UltimoEnderecoEntregaClienteId(Guid clienteId)
    {
        // Picks the client's delivery whose sale has the latest DataLancamento, or null if the
        // client has none.
        return _context.Entregas
            .AsNoTracking()
            .Include(x => x.Venda)
                .ThenInclude(x => x.Lancamento)
            .Where(x => x.Venda.ClienteId == clienteId)
            .OrderByDescending(x => x.Venda.Lancamento.DataLancamento)
            .FirstOrDefault();
    }
}
