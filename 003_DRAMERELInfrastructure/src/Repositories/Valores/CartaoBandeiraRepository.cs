/*
 * Adds card brand records, marks them for update and looks them up on the shared context; each
 * lookup returns an untracked entity, or null when nothing matches.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Valores;

public class CartaoBandeiraRepository : ICartaoBandeiraRepository
{
    private DRAMERELContext _context;
    public CartaoBandeiraRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public void Atualizar(CartaoBandeira bandeira)
    {
        _context.Entry(bandeira).State = EntityState.Modified;
    }

    public void Inserir(CartaoBandeira bandeira)
    {
        _context.CartaoBandeiras.Add(bandeira);
    }

    public CartaoBandeira RecuperarPorId(byte id)
    {
        return _context.CartaoBandeiras.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
    }

    public CartaoBandeira RecuperarPorNomeBandeira(string nomeBandeira)
    {
        // Both sides are upper-cased, so a search for "abc" finds a stored "Abc", and only the
        // first match is returned.
        return _context.CartaoBandeiras.AsNoTracking().Where(x => x.NomeBandeira.ToUpper() == nomeBandeira.ToUpper()).FirstOrDefault();
    }
}
