/*
 * Contract for the main product service. It covers product CRUD and merging, price-table and
 * quantity-based price queries, history views, a stock report, and lot management. Text searches
 * are scoped by a byte company id and return domain ProdutoBuscarCommand objects. Lots have their
 * own insert, update, archive and listing methods keyed by product or lot Guid.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoApplicationService
    {
        ProdutoViewModel RecuperarPorId(Guid id);
        void Unificar(ProdutoUnificacaoViewModel unificacao);
        void Inserir(ProdutoViewModel produto);
        void Atualizar(ProdutoViewModel produto);
        void Eliminar(Guid produto);
        void AtualizarPrecoVenda(ProdutoAtualizarPrecoVendaViewModel atualizacao);
        /// <summary>
        /// Both search overloads take the text, a byte company id and a buscarProdutoPorcentagem
        /// flag, and the second also takes a ProdutoProcuraFiltroViewModel.
        /// </summary>
        IEnumerable<ProdutoBuscarCommand> ProcurarPorTexto(string texto, byte empresaId, bool buscarProdutoPorcentagem);
        IEnumerable<ProdutoBuscarCommand> ProcurarPorTexto(string texto, byte empresaId, bool buscarProdutoPorcentagem, ProdutoProcuraFiltroViewModel filtro);
        ProdutoBuscarCommand ProcurarPorId(Guid id);
        IEnumerable<ProdutoViewModel> RecuperarTodos();
        ProdutoHistoricoViewModel HistoricoProdutoPorId(Guid id);
        List<ProdutoBuscarCommand> ProcurarProdutoGrupoId(Guid produtoGrupoId);
        List<ProdutoBuscarCommand> ProdutosFavoritos();
        /// <summary>
        /// Price lookup depends on the product, the byte company id and a decimal quantity, so the
        /// same product can return different prices for different quantities.
        /// </summary>
        ProdutoPrecoQuantidadeViewModel RecuperarPrecoPorQuantidade(Guid produtoId, byte empresaId, decimal quantidade);
        List<RelatorioEstoqueViewModel> RelatorioEstoque(RelatorioEstoqueFiltroViewModel filtro);
        /// <summary>
        /// Returns an int code rather than a Guid, unlike the other product identifiers here.
        /// </summary>
        int NovoCodigoBalanca();
        void InserirProdutoLote(ProdutoLoteViewModel lote);
        void AtualizarProdutoLote(ProdutoLoteViewModel lote);
        /// <summary>
        /// Lots are archived by Guid; the interface declares no delete for lots.
        /// </summary>
        void ArquivarProdutoLote(Guid produtoLoteId);
        List<ProdutoLoteViewModel> RecuperarLotesPorProdutoId(Guid produtoId);
        decimal RecuperarPrecoPorTabelaId(Guid produtoId, Guid tabelaId);
        List<ProdutoLoteVencimentoViewModel> RecuperarLotes();
        /// <summary>
        /// Pairs with RecuperarPrecoPorTabelaId: both take a product Guid and a table Guid, one
        /// returning the price and this one returning the profit.
        /// </summary>
        decimal RecuperarLucroPorTabelaId(Guid produtoId, Guid tabelaPrecoId);
        /// <summary>
        /// Keyed by produtoEstoqueId, not by product id, so callers need the stock record's Guid.
        /// </summary>
        List<ProdutoEstoqueAlteracaoCustoViewModel> HistoricoAlteracaoCusto(Guid produtoEstoqueId);
    }
}
