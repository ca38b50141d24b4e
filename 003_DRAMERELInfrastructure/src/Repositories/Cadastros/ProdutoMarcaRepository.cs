/*
 * Reads and writes product brands, and every query hides any brand whose Eliminado flag is set.
 * Reads use AsNoTracking, so the objects they return are detached. Atualizar marks a passed brand
 * as Modified, which attaches it and makes all its columns be written on the next SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros;

public class ProdutoMarcaRepository : IProdutoMarcaRepository
{
  private DRAMERELContext _context;

  public ProdutoMarcaRepository(DRAMERELContext context)
  {
    _context = context;
  }

  public void Atualizar(ProdutoMarca Marca)
  {
    // Atualizar esta Marca
    _context.Entry(Marca).State = EntityState.Modified;
  }

  public ProdutoMarcaBuscarCommand ProcurarPorId(Guid id)
  {
    // Projects to a command that carries only Id and NomeMarca, and returns null when the id is
    // missing or the brand is marked Eliminado.
    return _context.ProdutosMarcas.AsNoTracking().Where(x => x.Id == id && !x.Eliminado).Select(g => new ProdutoMarcaBuscarCommand(g.Id, g.NomeMarca)).FirstOrDefault();
  }

  public IEnumerable<ProdutoMarcaBuscarCommand> ProcurarPorTexto(string nome)
  {
    // Does a case-insensitive prefix match in SQL: nome "ab" becomes the pattern "AB%", which
    // matches a brand named "Abc". Results are ordered by name.
    return _context.ProdutosMarcas.AsNoTracking().Where(g => EF.Functions.Like(g.NomeMarca.ToUpper(), nome.ToUpper() + "%") && !g.Eliminado).OrderBy(x => x.NomeMarca).Select(g => new ProdutoMarcaBuscarCommand(g.Id, g.NomeMarca)).ToList();
  }

  public void Inserir(ProdutoMarca Marca)
  {
    // Inserir esta Marca
    _context.ProdutosMarcas.Add(Marca);
  }

  public IEnumerable<ProdutoMarca> RecuperarNome(string nome)
  {
    // Recupera os objetos
    return _context.ProdutosMarcas.AsNoTracking().Where(x => x.NomeMarca.ToUpper().StartsWith(nome.ToUpper()) && !x.Eliminado).OrderBy(x => x.NomeMarca).ToList();
  }

  public ProdutoMarca RecuperarPorId(Guid id)
  {
    // Recupera o objeto
    return _context.ProdutosMarcas.AsNoTracking().Where(x => x.Id == id && !x.Eliminado).FirstOrDefault();
  }

  public IEnumerable<ProdutoMarca> RecuperarTodos()
  {
    // Recupera os objetos
    return _context.ProdutosMarcas.AsNoTracking().Where(x => !x.Eliminado).OrderBy(x => x.NomeMarca).ToList();
  }
}
