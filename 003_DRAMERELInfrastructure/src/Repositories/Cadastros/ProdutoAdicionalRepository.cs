/*
 * Stages inserts, full updates and deletions of additional-product rows on the shared
 * DRAMERELContext and reads them back per company. Nothing here calls SaveChanges, so writes reach
 * the database only when the caller saves the context. Both searches return
 * ProdutoAdicionalBuscarCommand projections that pair each row with its product's barcode and
 * name. RecuperarPorId returns the untracked entity itself.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Model;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoAdicionalRepository : IProdutoAdicionalRepository
    {
        private DRAMERELContext _context;

        public ProdutoAdicionalRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Adicionar(ProdutoAdicional produtoAdicional)
        {
            _context.ProdutosAdicionais.Add(produtoAdicional);
        }

        public void Atualizar(ProdutoAdicional produtoAdicional)
        {
            // Setting the state attaches a detached entity and marks every property modified, so
            // all its columns are written on save; this fits the untracked objects RecuperarPorId
            // returns.
            _context.Entry(produtoAdicional).State = EntityState.Modified;
        }

        public void Eliminar(ProdutoAdicional produtoAdicional)
        {
            _context.ProdutosAdicionais.Remove(produtoAdicional);
        }

        public List<ProdutoAdicionalBuscarCommand> ProcurarPorCodigoBarra(string codigoBarra, byte empresaId)
        {
            return _context.ProdutosAdicionais
                .AsNoTracking()
                .Include(x => x.Produto)
                .Where(x => x.Produto.CodigoBarra.Trim() == codigoBarra.Trim() && x.EmpresaId == empresaId)
                .Select(x => new ProdutoAdicionalBuscarCommand(x.Id, x.ProdutoId, x.Produto.CodigoBarra, x.Produto.NomeProduto, x.Quantidade, x.Preco))
                .ToList();
        }

        public List<ProdutoAdicionalBuscarCommand> ProcurarPorNome(string nomeProduto, byte empresaId)
        {
            return _context.ProdutosAdicionais
                .AsNoTracking()
                .Include(x => x.Produto)
                .Where(x => EF.Functions.Like(x.Produto.NomeProduto.Trim(), nomeProduto.Trim() + "%") && x.EmpresaId == empresaId)
                .Select(x => new ProdutoAdicionalBuscarCommand(x.Id, x.ProdutoId, x.Produto.CodigoBarra, x.Produto.NomeProduto, x.Quantidade, x.Preco))
                .ToList();
        }

        public ProdutoAdicional RecuperarPorId(Guid id)
        {
            return _context.ProdutosAdicionais
                .AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }
    }
}
