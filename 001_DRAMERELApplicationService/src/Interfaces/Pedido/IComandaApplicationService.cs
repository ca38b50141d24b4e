/*
 * Declares the comanda contract: comandas and their operations, the printers bound to them,
 * pending comandas per company, product views for selling or display, print layouts and
 * prepayments. Printer lists and pending comandas take a byte company id, while single records are
 * keyed by Guid.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Pedido.Commands.Comanda;

namespace DRAMEREL.ApplicationService.Interfaces.Pedido;

public interface IComandaApplicationService
{
    void InserirComanda(ComandaViewModel comanda);
    void InserirComandaOperacao(ComandaOperacaoViewModel operacao);
    /// <summary>
    /// Removal takes the user and the company as well as the comanda, unlike EliminarOperacao,
    /// which needs only the operation id.
    /// </summary>
    void EliminarComanda(Guid comandaId, Guid usuarioId, byte empresaId);
    void EliminarOperacao(Guid id);
    void InserirImpressoraComanda(ImpressoraComandaViewModel impressora);
    void AtualizarImpressoraComanda(ImpressoraComandaViewModel impressora);
    void EliminarImpressoraComandaPorId(Guid id);
    void AtualizarComanda(ComandaViewModel comanda);
    List<ComandaPendenteCommand> ComandasPendentes(byte empresaId);

    /// <summary>
    /// Two shapes of the same items: ProdutoBuscarCommand entries to feed a sale, and
    /// VendaItemViewModel entries for display.
    /// </summary>
    List<ProdutoBuscarCommand> ObterProdutosComandaVender(Guid comandaId);
    List<VendaItemViewModel> ObterProdutosComandaVisualizar(Guid comandaId);

    ImpressoraComandaViewModel RecuperarImpressoraComandaPorId(Guid guid);
    List<ImpressoraComandaViewModel> ProcurarImpressora(string texto, byte empresaId);
    ComandaViewModel RecuperarComandaPorId(Guid comandaId);
    List<ImpressoraComandaViewModel> ObterTodasImpressorasComandas(byte empresaId);
    /// <summary>
    /// Builds print output from a comanda and an explicit item list, so callers choose which items
    /// print; the overload below builds from a VendaImpressaoViewModel instead.
    /// </summary>
    List<ImpressaoComandaViewModel> MontarImpressaoComanda(ComandaViewModel comanda, List<ComandaOperacaoItemViewModel> itens);
    List<ImpressaoComandaViewModel> MontarImpressaoComandaComPedido(VendaImpressaoViewModel venda);
    /// <summary>
    /// Prepayments are stored against a comanda and read back by comanda id through
    /// ObterPrepagamentosComanda.
    /// </summary>
    void InserirPrepagamento(ComandaPrepagamentoViewModel prePagamento);
    List<ComandaPrepagamentoViewModel> ObterPrepagamentosComanda(Guid comandaId);
}
