/*
 * Reads and writes stock movements and their product lines through the EF Core context, plus one
 * raw SQL update run with Dapper. Inserir and Eliminar only mark entities as added or deleted on
 * the context, so they persist when SaveChanges runs on it. The read methods use AsNoTracking and
 * return detached entities or projected commands. ConsultaPorFiltro limits results to the
 * logged-in company from LoginCache, while SomarMovimentacoesItemAPartirDeUmaData takes the
 * company id as a parameter.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Movimentacao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Movimentacao;

public class MovimentacaoEstoqueRepository : IMovimentacaoEstoqueRepository
{
    private DRAMERELContext _context;

    public MovimentacaoEstoqueRepository(DRAMERELContext context)
    {
        _context = context;
    }

    public List<MovimentacaoConsultaCommand> ConsultaPorFiltro(MovimentacaoConsultaFiltroCommand filtro)
    {
        var query = _context.Movimentacoes
            .Include(x => x.Produtos)
            .Include(x => x.Lancamento)
            .ThenInclude(x => x.Usuario)
            .ThenInclude(x => x.Funcionario)
            .ThenInclude(x => x.Pessoa)
            .Include(x => x.MovimentacaoGrupo)
            .Where(x => x.Lancamento.EmpresaId == LoginCache.Empresa.Id &&
                        (x.Lancamento.DataLancamento >= filtro.DataInicial &&
                         x.Lancamento.DataLancamento <= new DateTime(filtro.DataFinal.Year, filtro.DataFinal.Month, filtro.DataFinal.Day, 23, 59, 59)))
            .AsNoTracking();

        // With no group id, movements from all groups are returned.
        if (filtro.MovimentacaoGrupoId.HasValue)
        {
            query = query.Where(x => x.MovimentacaoGrupoId == filtro.MovimentacaoGrupoId);
        }

        // Newest first; Total is the sum of the line totals of each movement's products.
        return query.OrderByDescending(x => x.Lancamento.DataLancamento)
            .Select(x => new MovimentacaoConsultaCommand()
            {
                DataLancamento = x.Lancamento.DataLancamento,
                NomeGrupo = x.MovimentacaoGrupo.NomeGrupo,
                UsuarioNome = x.Lancamento.Usuario.Funcionario.Pessoa.Nome,
                MovimentacaoId = x.Id,
                Observacao = x.Observacao,
                Operacao = x.Operacao,
                Total = x.Produtos.Sum(x => x.Total),
            }).ToList();
    }

    /// <summary>
    /// Remove attaches a detached entity, such as one from RecuperarPorId, and marks it deleted;
    /// nothing is removed until SaveChanges.
    /// </summary>
    public void Eliminar(MovimentacaoEstoque movimentacaoEstoque)
    {
        _context.Movimentacoes.Remove(movimentacaoEstoque);
    }

    public void Inserir(MovimentacaoEstoque movimentacaoEstoque)
    {
        _context.Movimentacoes.Add(movimentacaoEstoque);
    }

    /// <summary>
    /// Returns null when no movement has this id. The result is untracked, so later edits to it are
    /// not saved unless it is attached again.
    /// </summary>
    public MovimentacaoEstoque RecuperarPorId(Guid id)
    {
        return _context.Movimentacoes
            .Include(x => x.Produtos)
            .Include(x => x.Lancamento)
            .AsNoTracking()
            .Where(x => x.Id == id)
            .FirstOrDefault();
    }
    public MovimentacaoEstoque RecuperarPorLancamentoId(Guid lancamentoId)
    {
        return _context.Movimentacoes
            .AsNoTracking()
            .Where(x => x.LancamentoId == lancamentoId)
            .FirstOrDefault();
    }

    public List<ProdutoVisualizaViewCommand> RecuperarProdutosDaMovimentacaoId(Guid movimentacaoId)
    {
        return _context.MovimentacaoProdutos
            .Include(x => x.Produto)
            .AsNoTracking()
            .Where(x => x.MovimentacaoId == movimentacaoId)
            .Select(x => new ProdutoVisualizaViewCommand(x.ProdutoId, x.Produto.CodigoBarra, x.Produto.NomeProduto, x.Quantidade, x.Preco, null, null, "", 1, 0)).ToList();
    }

    /// <summary>
    /// Sums quantity changes for one product from the inventory date onward: entries add, every
    /// other operation subtracts, so the result is the net change since that date. Only movements
    /// posted by the company empresaId are counted.
    /// </summary>
    public decimal SomarMovimentacoesItemAPartirDeUmaData(byte empresaId, Guid produtoId, DateTime dataInventario)
    {
        return _context.MovimentacaoProdutos
                   .Include(x => x.Movimentacao).ThenInclude(x => x.Lancamento)
                   .AsNoTracking()
                   .Where(x => x.ProdutoId == produtoId && x.Movimentacao.Lancamento.EmpresaId == empresaId && x.Movimentacao.Lancamento.DataLancamento >= dataInventario)
                   .Sum(x => x.Movimentacao.Operacao == EFiscalTipoOperacao.Entrada ? x.Quantidade : -x.Quantidade);
    }

    public void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar)
    {
        // Runs immediately on the connection, outside change tracking, so it does not wait for
        // SaveChanges. Entities already loaded in the context keep the old ProdutoId.
        _context.Connection().Execute("Update \"MovimentacaoEstoqueProduto\" Set \"ProdutoId\" = @produtoIdCorreto Where \"ProdutoId\" = @produtoIdEliminar", new { produtoIdCorreto, produtoIdEliminar });
    }
}
