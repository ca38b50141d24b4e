/*
 * Loads and stages changes for inventories and their product lines in the shared Entity Framework
 * context. The write methods only change tracking state, and saving is left to the context.
 * Single-inventory reads eagerly load the employee with its person and every product line with its
 * product. The per-company list loads only the employee and person, so its Produtos stay
 * unpopulated.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.ControleInventario.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DRAMEREL.Infrastructure.Repositories.ControleInventario
{
    public class InventarioRepository : IInventarioRepository
    {
        private DRAMERELContext _context;
        public InventarioRepository(DRAMERELContext context)
        {
            _context = context;
        }
        /// <summary>
        /// Marks every column of the product line modified, attaching it if it came from one of the
        /// untracked reads below.
        /// </summary>
        public void AtualizarProduto(InventarioProduto produto) => _context.Entry(produto).State = EntityState.Modified;
        public void Eliminar(Inventario inventario) => _context.Inventarios.Remove(inventario);
        public void EliminarProdutoInventario(InventarioProduto produto) => _context.InventarioProdutos.Remove(produto);
        public void Inserir(Inventario inventario) => _context.Inventarios.Add(inventario);
        /// <summary>
        /// DataInventario is compared by exact equality, so the time part must match as well.
        /// Returns null when the company has no inventory at that instant.
        /// </summary>
        public Inventario RecuperaPorDataInventario(byte empresaId, DateTime dataInventario) =>
            _context.Inventarios.AsNoTracking().Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
            .Include(x => x.Produtos).ThenInclude(x => x.Produto).Where(x => x.EmpresaId == empresaId && x.DataInventario == dataInventario).FirstOrDefault();

        public IEnumerable<Inventario> RecuperaPorEmpresaId(byte empresaId) => 
            _context.Inventarios.AsNoTracking().Include(x => x.Funcionario).ThenInclude(x => x.Pessoa).Where(x => x.EmpresaId == empresaId).ToList();

        public Inventario RecuperaPorId(Guid id) =>
            _context.Inventarios.AsNoTracking().Include(x => x.Funcionario).ThenInclude(x => x.Pessoa)
           .Include(x => x.Produtos).ThenInclude(x => x.Produto).Where(x => x.Id == id).FirstOrDefault();

        /// <summary>
        /// Returns the product line linking the two ids, or null. The result is untracked, so it
        /// can go straight to AtualizarProduto or EliminarProdutoInventario.
        /// </summary>
        public InventarioProduto RecuperarProdutoPorInventarioIdEProdutoId(Guid inventarioId, Guid produtoId) => _context.InventarioProdutos.AsNoTracking().Where(x => x.InventarioId == inventarioId && x.ProdutoId == produtoId).FirstOrDefault();
    }
}
