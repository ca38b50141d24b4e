/*
 * Maintains NCM code records keyed by the Ncm string, staging inserts, updates and deletes in the
 * shared context.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros;

public class ProdutoNcmRepository : IProdutoNcmRepository
{
  private DRAMERELContext _context;

  public ProdutoNcmRepository(DRAMERELContext context)
  {
    _context = context;
  }

  public void Atualizar(ProdutoNcm produtoNcm)
  {
    // Atualizar esta informacao
    _context.Entry(produtoNcm).State = EntityState.Modified;
  }

  public void Eliminar(ProdutoNcm produtoNcm)
  {
    // Eliminar o objeto
    _context.ProdutoNcms.Remove(produtoNcm);
  }

  public void Inserir(ProdutoNcm produtoNcm)
  {
    // Inserir esta informacao
    _context.ProdutoNcms.Add(produtoNcm);
  }

  public IEnumerable<ProdutoNcm> ProcurarPorTexto(string texto)
  {
    // Procurar pelo texto
    return _context.ProdutoNcms.Where(x => EF.Functions.Like(x.Ncm, texto + "%")).AsNoTracking();
  }

  public ProdutoNcm RecuperarPorId(string ncm)
  {
    // Recupera o objeto
    return _context.ProdutoNcms.AsNoTracking().Where(x => x.Ncm == ncm).FirstOrDefault();
  }
}
