/*
 * Declares persistence and reporting for sales. It covers the Venda lifecycle (insert, efetivar,
 * estornar, update, delete) and the sale's items, item fichas, observation, efetivacao,
 * marketplace data and archived fiscal coupon. Most read queries are scoped either to a cash
 * opening id or to a company and date range. Many reports take a filter command and return view
 * commands. Product and client merges take the id to keep first and the id to eliminate second.
 */
using DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Valores.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Repositories;

public interface IVendaRepository
{
    void Inserir(Venda venda);
    void Efetivar(Venda venda);
    void Estornar(Venda venda);
    void Eliminar(Venda venda);
    Venda BuscarPorId(Guid id);
    /// <summary>
    /// Lists the sales made under one cash opening, identified by aberturaId.
    /// </summary>
    List<VendaRealizadaViewCommand> VendasRealizadasCaixa(Guid aberturaId);
    List<VendaRealizadaViewCommand> PrevendasPendentesPorEmpresaId(byte empresaId);
    List<VendaItemViewCommand> ItensVendaPorId(Guid vendaId);
    List<VendaItemViewCommand> ResumoProdutosVendidosPorCaixaAberturaId(Guid caixaAberturaId);
    /// <summary>
    /// Maps several sales at once to fiscal product lines, given a modelo string and the boolean
    /// nomeProdutoObservacao option.
    /// </summary>
    List<FiscalProdutoViewCommand> ItensVendaEmissaoNotaPorIds(List<Guid> vendaIds, string modelo, bool nomeProdutoObservacao);
    List<VendaItemLucratividadeViewCommand> Lucratividade(LucratividadeFiltroViewCommand filtro);
    IEnumerable<FinanceiroValor> PagamentosVendaPorIds(List<Guid> vendaIds);
    decimal QuantidadeProdutoVendidoCaixa(Guid caixaAberturaId, Guid produtoId);
    /// <summary>
    /// Matches the parameters and decimal result of SomarMovimentacoesItemAPartirDeUmaData in the
    /// stock movement repository: company, product and inventory date.
    /// </summary>
    decimal SomarVendasItemAPartirDeUmaData(byte empresaId, Guid produtoId, DateTime dataInventario);
    IEnumerable<GrupoProdutoVendido> ResumoGrupoProdutosVendidosPorCaixaAberturaId(Guid caixaAberturaId);
    List<FidelidadeClienteMesCommand> FidelidadeClienteMes(FidelidadeClienteMesFiltroCommand filtro);
    decimal TotalVendaProdutoPeriodo(byte empresaId, Guid produtoId, DateTime dataInicial, DateTime dataFinal);
    IEnumerable<VendaItemViewCommand> ResumoProdutosVendidosPeriodo(byte empresaId, DateTime dataInicial, DateTime dataFinal);
    /// <summary>
    /// The comanda and stock movement repositories expose UnificarProduto with this same signature
    /// and argument order.
    /// </summary>
    void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar);
    decimal ObterTotalVendaPorCaixaAberturaId(Guid caixaAberturaId);
    decimal TotalVendaPrazoPorCaixaAberturaId(Guid caixaAberturaId);
    void Atualizar(Venda venda);
    Venda RecuperarUltimaVendaPorCaixaAberturaId(Guid caixaAberturaId);
    void ArquivarCupomFiscal(VendaCupomArquivado vendaCupomArquivado);
    /// <summary>
    /// This lookup and the next two find a Venda from a related id: its fiscal record, its
    /// lancamento, or its efetivacao lancamento.
    /// </summary>
    Venda RecuperarVendaPorFiscalId(Guid fiscalId);
    Venda RecuperarVendaPorLancamentoId(Guid lancamentoId);
    Venda RecuperarVendaPorEfetivacaoLancamentoId(Guid lancamentoId);
    Guid? UltimoVendaIdPorCaixaAbertura(object caixaAberturaId);
    void UnificarCliente(Guid corretoClienteId, Guid eliminarClienteId);
    VendaObservacao RecuperarVendaObservacaoPorVendaId(Guid vendaId);
    void InserirVendaObservacao(VendaObservacao vendaObservacao);
    /// <summary>
    /// Takes the same filter type as FidelidadeClienteMes, so one filter instance can feed both
    /// reports.
    /// </summary>
    List<AnaliseHistoricoClienteCommand> AnaliseHistoricoCliente(FidelidadeClienteMesFiltroCommand fidelidadeClienteMesFiltroCommand);
    void AtualizarVendaObservacao(VendaObservacao vendaObservacao);
    VendaMarketPlace ObterVendaMarketplacePorVendaId(Guid vendaId);
    void AtualizarVendaMarketplace(VendaMarketPlace vendaMarketplace);
    void EliminarVendaObservacao(VendaObservacao vendaObservacao);
    void InserirEfetivacao(VendaEfetivacao vendaEfetivacao);
    /// <summary>
    /// Takes the same FiltroVendaCommand as ResumoVendas, letting the detailed report and the value
    /// summary share one filter.
    /// </summary>
    List<RelatorioVendaViewCommand> RelatorioVenda(FiltroVendaCommand filtro);
    void EliminarVendaItem(VendaItem item);
    void InserirVendaItem(VendaItem vendaItem);
    VendaItem RecuperarVendaItemPorId(Guid id);
    /// <summary>
    /// Fichas are listed by sale id but fetched singly by their own id and then inserted or updated
    /// one at a time.
    /// </summary>
    List<VendaItemFicha> RecuperarFichasPorVendaId(Guid vendaId);
    void InserirVendaItemFicha(VendaItemFicha vendaItemFicha);
    VendaItemFicha RecuperarVendaItemFichaId(Guid vendaItemFichaId);
    void AtualizarFicha(VendaItemFicha ficha);
    VendaReceitaOptica RecuperarReceitaOpticaPorVendaId(Guid id);
    List<VendaItem> RecuperarVendaItensPorVendaId(Guid vendaId);
    void AtualizarVendaItem(VendaItem vendaItem);
    List<RelatorioEntregaProdutoCommand> RelatorioEntregaProduto(RelatorioEntregaProdutoFiltroCommand relatorioEntregaProdutoFiltroCommand);
    List<ResumoValoresVendaCommand> ResumoVendas(FiltroVendaCommand filtro);
    VendaEfetivacao RecuperarEfetivacaoPorVendaId(Guid vendaId);
    void EliminarEfetivacao(VendaEfetivacao efetivacao);
    List<RelatorioProdutoVendidoCommand> RelatorioProdutoVendidos(RelatorioProdutoVendidoFiltroCommand filtro);
}
