/*
 * Stores tabs (Comanda) with their items, operations, prepayments and eliminations, plus tab
 * printers and the product groups mapped to them. EF Core lookups use AsNoTracking, so the
 * entities they return are detached. To change one, pass it back to an update or remove method,
 * which attaches it again. Raw SQL run by Dapper on the context's connection builds the
 * pending-tab list priced from the cash (Vista) price table and finds an open tab by its label. It
 * also repoints operation items from one product to another when products are merged.
 */
using Dapper;
using Include.Microsoft.Utils;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Pedido.Commands.Comanda;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Pedido
{
    /// <summary>
    /// Insert, update and remove only stage changes in the shared DRAMERELContext. Nothing is written
    /// until the caller saves the context. The Dapper queries read straight from the database and
    /// so do not see those staged changes.
    /// </summary>
    public class ComandaRepository : IComandaRepository
    {
        /// <summary>
        /// Every method here stages its changes in this context or reads through it. Its connection
        /// also carries the Dapper queries. This class never saves or disposes it.
        /// </summary>
        private DRAMERELContext _context;

        public ComandaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void AtualizarComanda(Comanda comanda)
        {
            // Setting State attaches a detached entity and marks every scalar property modified,
            // so the save writes all columns, not only those that changed. This throws if another
            // instance with the same key is already tracked.
            _context.Entry(comanda).State = EntityState.Modified;
        }

        public void AtualizarImpressora(ImpressoraComanda impressora)
        {
            // This is the same whole-row update as AtualizarComanda, applied to the printer row
            // only.
            _context.Entry(impressora).State = EntityState.Modified;
        }

        public void AtualizarImpressoraComandaGrupo(ImpressoraComandaGrupo impressoraComandaGrupo)
        {
            _context.Entry(impressoraComandaGrupo).State = EntityState.Modified;
        }

        public void AtualizarItem(ComandaItem comandaItem)
        {
            _context.Entry(comandaItem).State = EntityState.Modified;
        }

        public ComandaItem BuscarItemComanda(Guid comandaId, Guid produtoId)
        {
            // This returns null when the product is not on the tab. With no ordering, if the
            // product has several item rows on the tab, which row comes back is not defined.
            return _context.ComandaItens.AsNoTracking().Where(x => x.ComandaId == comandaId && x.ProdutoId == produtoId).FirstOrDefault();
        }

        public ComandaOperacao BuscarOperacaoId(Guid id)
        {
            // Itens is included so that the operation comes back with its item rows, still
            // detached.
            return _context.ComandaOperacoes.AsNoTracking().Include(x => x.Itens).Where(x => x.Id == id).FirstOrDefault();
        }

        public Comanda BuscarPorId(Guid id)
        {
            // Lancamento is loaded with the tab, and the result is null for an unknown id.
            return _context.Comandas.AsNoTracking().Include(x => x.Lancamento).Where(x => x.Id == id).FirstOrDefault();
        }

        public void Eliminar(Guid id)
        {
            // An unknown id leaves e null, and Remove then throws. Otherwise Remove attaches the
            // detached copy and marks it Deleted for the next save.
            var e = _context.Comandas.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();

            _context.Comandas.Remove(e);
        }

        public void EliminarImpressora(ImpressoraComanda impressora)
        {
            // Remove attaches a detached instance and marks it Deleted, and the delete runs only
            // when the context is saved.
            _context.ImpressoraComandas.Remove(impressora);
        }

        public void EliminarImpressoraGrupo(ImpressoraComandaGrupo grupo)
        {
            _context.ImpressoraComandaGrupos.Remove(grupo);
        }

        public void EliminarItemComanda(ComandaItem itemComanda)
        {
            _context.ComandaItens.Remove(itemComanda);
        }

        public void EliminarOperacao(ComandaOperacao operacao)
        {
            _context.ComandaOperacoes.Remove(operacao);
        }

        public void Inserir(Comanda comanda)
        {
            // Add marks the tab, and any untracked entities reachable from it, as Added.
            _context.Comandas.Add(comanda);
        }

        public void InserirComandaEliminada(ComandaEliminada comandaEliminada)
        {
            _context.ComandasEliminadas.Add(comandaEliminada);
        }

        public void InserirImpressora(ImpressoraComanda impressora)
        {
            _context.ImpressoraComandas.Add(impressora);
        }

        public void InserirImpressoraComandaGrupo(ImpressoraComandaGrupo impressoraComandaGrupo)
        {
            _context.ImpressoraComandaGrupos.Add(impressoraComandaGrupo);
        }

        public void InserirItem(ComandaItem comandaItem)
        {
            _context.ComandaItens.Add(comandaItem);
        }

        public void InserirOperacao(ComandaOperacao comandaOperacao)
        {
            _context.ComandaOperacoes.Add(comandaOperacao);
        }

        public void InserirPrepagamento(ComandaPrepagamento prepagamento)
        {
            _context.ComandaPrepagamentos.Add(prepagamento);
        }

        public List<ComandaPendenteCommand> ObterComandasPendentes(byte empresaId)
        {
            // Each tab's Saldo is the sum of item Saldo × sale price from the Vista table. For
            // example, items with Saldo 2 at 5.00 and Saldo 1 at 3.50 give 13.50. The LEFT JOIN
            // with IS NULL drops eliminated tabs. Items with Saldo 0, or with no Vista price, are
            // left out by the WHERE and the inner join. A tab with no such item does not appear at
            // all.
            var commandText = "Select C.\"Id\", L.\"DataLancamento\", C.\"Identificacao\", sum(I.\"Saldo\" * PT.\"PrecoVenda\") As Saldo From \"Comanda\" As C Inner Join \"Lancamento\" AS L On C.\"LancamentoId\" = L.\"Id\" inner join \"ComandaItem\" As I On C.\"Id\" = I.\"ComandaId\" Inner Join \"ProdutoTabelaPreco\" As PT On I.\"ProdutoId\" = PT.\"ProdutoId\" And PT.\"TabelaPrecoId\" = @tabelaPrecoId LEFT JOIN \"ComandaEliminada\" AS CE On C.\"Id\" = CE.\"ComandaId\" Where CE.\"ComandaId\" IS NULL AND I.\"Saldo\" > 0 AND L.\"EmpresaId\" = @empresaId Group By C.\"Id\", L.\"DataLancamento\", C.\"Identificacao\" Order By C.\"Identificacao\"";

            // The query filters by the company of the tab's Lancamento, so only open tabs of
            // empresaId are returned.
            var comandaPendentes = _context.Connection().Query<ComandaPendenteCommand>(commandText, new { empresaId = empresaId, tabelaPrecoId = TabelaPreco.Factory.Vista.Id }).ToList();

            // Each tab triggers two more queries, so N pending tabs cost 1 + 2N round trips.
            foreach (var comandaPendente in comandaPendentes)
            {
                // Product lines cover only items with a positive Saldo. That Saldo is returned as
                // Quantidade, priced from the Vista table, and Status is the constant 2 on every
                // row.
                commandText = "Select CI.\"Id\" AS \"ComandaItemId\", CI.\"ProdutoId\", P.\"NomeProduto\", CI.\"Saldo\" AS \"Quantidade\", PT.\"PrecoVenda\" AS Preco, 2 As Status FROM \"ComandaItem\" AS CI Inner Join \"Produto\" AS P On CI.\"ProdutoId\" = P.\"Id\" Inner Join \"ProdutoTabelaPreco\" AS PT On P.\"Id\" = PT.\"ProdutoId\" And PT.\"TabelaPrecoId\" = @tabelaPrecoId Where CI.\"ComandaId\" = @id And CI.\"Saldo\" > 0 Order By P.\"NomeProduto\"";

                comandaPendente.Produtos = _context.Connection().Query<ComandaPendenteProdutoCommand>(commandText, new { empresaId = empresaId, id = comandaPendente.Id, tabelaPrecoId = TabelaPreco.Factory.Vista.Id }).ToList();

                // History lists every operation on the tab regardless of balance, one row per
                // operation item. Each row carries the Lancamento date, and the operation type
                // goes into Status; rows are ordered by date.
                comandaPendente.Operacoes = _context.Connection().Query<ComandaPendenteProdutoCommand>("Select COI.\"ProdutoId\", L.\"DataLancamento\", P.\"NomeProduto\", COI.\"Quantidade\", PT.\"PrecoVenda\" AS Preco, CO.\"Operacao\" AS \"Status\" FROM \"ComandaOperacao\" AS CO Inner Join \"Lancamento\" AS L On CO.\"LancamentoId\" = L.\"Id\" Inner Join \"ComandaOperacaItem\" AS COI On CO.\"Id\" = COI.\"ComandaOperacaoId\" Inner Join \"Produto\" AS P On COI.\"ProdutoId\" = P.\"Id\" Inner Join \"ProdutoTabelaPreco\" AS PT On P.\"Id\" = PT.\"ProdutoId\" And PT.\"TabelaPrecoId\" = @tabelaPrecoId Where CO.\"ComandaId\" = @id Order By L.\"DataLancamento\"", new { empresaId = empresaId, id = comandaPendente.Id, tabelaPrecoId = TabelaPreco.Factory.Vista.Id }).ToList();
            }

            return comandaPendentes;
        }

        public List<ComandaPrepagamento> ObterPrepagamentosPorComandaId(Guid comandaId)
        {
            // All prepayments of the tab come back, or an empty list when there are none.
            return _context.ComandaPrepagamentos.AsNoTracking().Where(x => x.ComandaId == comandaId).ToList();
        }

        public List<ComandaItem> ObterProdutosComanda(Guid comandaId)
        {
            // The projection rebuilds each item through its five-value constructor, so only Id,
            // ComandaId, ProdutoId, Quantidade and Saldo come from the row.
            return _context.ComandaItens.AsNoTracking().Where(x => x.ComandaId == comandaId && x.Saldo > 0).Select(x => new ComandaItem(x.Id, x.ComandaId, x.ProdutoId, x.Quantidade, x.Saldo)).ToList();
        }

        public List<ImpressoraComanda> ObterTodasImpressorasComandas(byte empresaId)
        {
            // The printers of one company are loaded with their product-group mappings.
            return _context.ImpressoraComandas.AsNoTracking().Include(x => x.Grupos).Where(x => x.EmpresaId == empresaId).ToList();
        }

        public List<ComandaOperacao> OperacoesPorComandaId(Guid comandaId)
        {
            // Unlike BuscarOperacaoId, Itens is not included, so each operation comes back without
            // its items.
            return _context.ComandaOperacoes.AsNoTracking().Where(x => x.ComandaId == comandaId).ToList();
        }

        public List<ImpressoraComanda> ProcurarImpressora(string texto, byte empresaId)
        {
            // This is a prefix match: texto "Coz" becomes the pattern "Coz%". A null texto formats
            // as "%", which matches every printer of the company. Any % or _ inside texto acts as
            // a wildcard.
            return _context.ImpressoraComandas.AsNoTracking().Where(x => EF.Functions.Like(x.Impressora, string.Format("{0}%", texto)) && x.EmpresaId == empresaId).ToList();
        }

        public ComandaItem RecuperarComandaItemPorId(Guid comandaItemId)
        {
            // SingleOrDefault returns null when no row has the id and throws if more than one
            // does.
            return _context.ComandaItens.AsNoTracking().SingleOrDefault(x => x.Id == comandaItemId);
        }

        public Comanda RecuperarComandaPorIdentificacao(string identificacao, byte empresaId)
        {
            // A tab counts as open when it has not been eliminated and its items' Saldo sums to
            // more than zero. Like the pending list, this filters by the company of the tab's
            // Lancamento. If several open tabs share the same label, the first row returned wins,
            // and no order is applied.
            var comandaPendentes = _context.Connection().Query<Comanda>("Select C.\"Id\", C.\"LancamentoId\", C.\"Identificacao\", C.\"Observacao\" From \"Comanda\" As C Inner Join \"Lancamento\" As L On C.\"LancamentoId\" = L.\"Id\" Inner Join \"ComandaItem\" AS CI On C.\"Id\" = CI.\"ComandaId\"  LEFT JOIN \"ComandaEliminada\" AS CE On C.\"Id\" = CE.\"ComandaId\" Where CE.\"ComandaId\" IS NULL And C.\"Identificacao\" = @identificacao And L.\"EmpresaId\" = @empresaId Group By C.\"Id\", C.\"LancamentoId\", C.\"Identificacao\", C.\"Observacao\" HAVING SUM(CI.\"Saldo\") > 0", new { identificacao = identificacao, empresaId = empresaId }).ToList();

            return comandaPendentes.FirstOrDefault();
        }

        public ImpressoraComandaGrupo RecuperarImpressoraGrupoPorGrupoId(byte empresaId, Guid produtoGrupoId)
        {
            // The filter goes through the ComandaImpressora navigation, which EF turns into a
            // join. The returned mapping does not have its printer loaded.
            var resultado = _context.ImpressoraComandaGrupos.AsNoTracking().Where(x => x.ComandaImpressora.EmpresaId == empresaId && x.ProdutoGrupoId == produtoGrupoId).FirstOrDefault();

            return resultado;
        }

        public ImpressoraComanda RecuperarImpressoraPorId(Guid id)
        {
            var resultado = _context.ImpressoraComandas.AsNoTracking().Include(x => x.Grupos).Where(x => x.Id == id).FirstOrDefault();

            return resultado;
        }

        public ImpressoraComanda RecuperarImpressoraPorProdutoGrupoId(byte empresaId, Guid produtoGrupoId)
        {
            // This returns the printer itself rather than the mapping. If several printers of the
            // company map the same group, which one comes back is not defined.
            var resultado = _context.ImpressoraComandaGrupos.AsNoTracking().Include(x => x.ComandaImpressora).Where(x => x.ProdutoGrupoId == produtoGrupoId && x.ComandaImpressora.EmpresaId == empresaId).Select(x => x.ComandaImpressora).FirstOrDefault();

            return resultado;
        }

        public Comanda RecurarComandaPorId(Guid id)
        {
            // This is the same lookup as BuscarPorId but without Lancamento, so only the tab row
            // is loaded.
            var comanda = _context.Comandas.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();

            return comanda;
        }

        public void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar)
        {
            var connection = _context.Connection();

            // Execute runs at once, outside change tracking, unlike the other writes, which wait
            // for the save. Only rows in ComandaOperacaItem are repointed to produtoIdCorreto.
            connection.Execute("Update \"ComandaOperacaItem\" Set \"ProdutoId\" = @produtoIdCorreto Where \"ProdutoId\" = @produtoIdEliminar", new { produtoIdCorreto = produtoIdCorreto, produtoIdEliminar = produtoIdEliminar });
        }
    }
}
