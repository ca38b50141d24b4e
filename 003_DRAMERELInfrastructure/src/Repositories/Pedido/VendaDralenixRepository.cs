/*
 * Adds VendaDralenix rows to the shared context and queries them by id or by their latest
 * DataPedido. Inserir only stages the row, so saving the context persists it.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Pedido;

public class VendaDralenixRepository : IVendaDralenixRepository
{
    private DRAMERELContext _context;
    public VendaDralenixRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public bool ChecarExistenciaPorId(Guid id)
    {
        var existe = _context.VendaDralenixs
            .AsNoTracking()
            .Where(x => x.Id == id)
            .Any();

        return existe;
    }

    public DateTime? DataUltimaVendaRegistrada()
    {
        // Casting to DateTime? makes Max return null on an empty table instead of throwing.
        var maxDataUltimaVenda = _context.VendaDralenixs
            .Max(x => (DateTime?)x.DataPedido);

        return maxDataUltimaVenda;
    }

    public void Inserir(VendaDralenix vendaDralenix)
    {
        _context.VendaDralenixs.Add(vendaDralenix);
    }

    public VendaDralenix? RecuperarPorId(Guid id)
    {
        // Loads Venda, its Cliente and that client's Pessoa with the record; null if the id is
        // absent.
        var vendaDralenix = _context.VendaDralenixs
                .AsNoTracking()
                .Include(x => x.Venda)
                    .ThenInclude(x => x.Cliente)
                        .ThenInclude(x => x.Pessoa)
                .Where(x => x.Id == id)
                .FirstOrDefault();

        return vendaDralenix;
    }
}
