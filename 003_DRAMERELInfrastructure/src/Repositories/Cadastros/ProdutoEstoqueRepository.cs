/*
 * Stages writes for per-company product stock rows and cost-change records on DRAMERELContext, and
 * reads stock rows back. The write methods only add, remove or mark entities, and the caller must
 * save the context for them to reach the database. Reads use AsNoTracking, so returned entities
 * are detached and an edit to one is persisted only through Atualizar.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories; 
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoEstoqueRepository : IProdutoEstoqueRepository
    {
        private DRAMERELContext _context;

        public ProdutoEstoqueRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ProdutoEstoque estoque)
        {
            // This marks the whole detached row modified, so every column is rewritten on save.
            _context.Entry(estoque).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Eliminar(ProdutoEstoque estoque)
        {
            _context.ProdutosEstoques.Remove(estoque);
        }

        public void Inserir(ProdutoEstoque estoque)
        {
            _context.ProdutosEstoques.Add(estoque);
        }

        public void InserirAlteracaoCusto(ProdutoEstoqueAlteracaoCusto item)
        {
            // Cost changes go into their own set; adding one does not touch ProdutosEstoques.
            _context.ProdutosEstoquesAlteracoesCustos.Add(item);
        }

        public IEnumerable<ProdutoEstoque> RecuperarEstoqueAtual(byte empresaId)
        {
            // Loads every stock row of the company at once; an empresaId with no rows yields an
            // empty list.
            return _context.ProdutosEstoques
                .AsNoTracking()
                .Where(x => x.EmpresaId == empresaId)
                .ToList();
        }

        public ProdutoEstoque RecuperarEstoquePorProdutoIdEmpresaId(Guid produtoId, byte empresaId)
        {
            // Returns the row for this product and company, or null when none exists.
            return _context.ProdutosEstoques
                .AsNoTracking()
                .Where(x => x.ProdutoId == produtoId && x.EmpresaId == empresaId)
                .FirstOrDefault();
        }

        public ProdutoEstoque RecuperarPorId(Guid id)
        {
            return _context.ProdutosEstoques
                .AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public IEnumerable<ProdutoEstoque> RecuperarPorProdutoId(Guid produtoId)
        {
            // The query is not filtered by company, so rows of every company that holds the
            // product are returned.
            return _context.ProdutosEstoques
                .AsNoTracking()
                .Where(x => x.ProdutoId == produtoId)
                .ToList();
        }

        public ProdutoEstoque RecuperarPorProdutoIdEmpresaId(Guid produtoId, byte empresaId)
        {
            return _context.ProdutosEstoques
                .AsNoTracking()
                .Where(x => x.ProdutoId == produtoId && x.EmpresaId == empresaId)
                .FirstOrDefault();
        }
    }
}
