/*
 * Stores and loads the links between a company and a product in the shared EF Core context.
 * Insert, update and delete only stage changes, which reach the database when SaveChanges is
 * called on that context. Both lookups load the product together with its stock records. They
 * leave the result tracked, so it can be edited and passed back to Atualizar or Eliminar.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros;

public class ProdutoDralenixRepository : IProdutoDralenixRepository
{
  private DRAMERELContext _context;

  public ProdutoDralenixRepository(DRAMERELContext context)
  {
    _context = context;
  }

  public void Atualizar(ProdutoDralenix produtoDralenix)
  {
    // Atualizar esta informacao
    _context.Entry(produtoDralenix).State = EntityState.Modified;
  }

  public void Eliminar(ProdutoDralenix produtoDralenix)
  {
    // Eliminar o objeto
    _context.ProdutosDralenix.Remove(produtoDralenix);
  }

  public void Inserir(ProdutoDralenix produtoDralenix)
  {
    // Inserir esta informacao
    _context.ProdutosDralenix.Add(produtoDralenix);
  }

  public ProdutoDralenix RecuperarPorEmpresaIdProdutoId(byte empresaId, Guid produtoId)
  {
    // Returns only the first match, or null when no row has this company and product.
    return _context.ProdutosDralenix.Include(x => x.Produto).ThenInclude(x => x.Estoques).Where(x => x.EmpresaId == empresaId && x.ProdutoId == produtoId).FirstOrDefault();
  }

  public ProdutoDralenix RecuperarPorEmpresaIdProdutoDralenixId(byte empresaId, string produtoDralenixId)
  {
    return _context.ProdutosDralenix.Include(x => x.Produto).ThenInclude(x => x.Estoques).Where(x => x.EmpresaId == empresaId && x.ProdutoDralenixId == produtoDralenixId).FirstOrDefault();
  }
}
