/*
 * Declares everything stored for a comanda: the comanda itself, its items, operations and
 * prepayments, and a record written when one is eliminated. It also covers comanda printers and
 * their links to product groups. Pending comandas and printers are listed per company through a
 * byte empresaId. UnificarProduto takes the product id to keep first and the one to eliminate
 * second.
 */
using DRAMEREL.Domain.Pedido.Commands.Comanda;
using DRAMEREL.Domain.Pedido.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Repositories;

public interface IComandaRepository
{
    void Inserir(Comanda comanda);
    void Eliminar(Guid id);
    void InserirOperacao(ComandaOperacao comandaOperacao);
    void InserirItem(ComandaItem comandaItem);
    void AtualizarItem(ComandaItem comandaItem);
    /// <summary>
    /// Returns a single ComandaItem for the pair of comanda id and product id.
    /// </summary>
    ComandaItem BuscarItemComanda(Guid ComandaId, Guid ProdutoId);
    Comanda BuscarPorId(Guid id);
    List<ComandaPendenteCommand> ObterComandasPendentes(byte empresaId);
    ComandaOperacao BuscarOperacaoId(Guid id);
    void EliminarItemComanda(ComandaItem itemComanda);
    void EliminarOperacao(ComandaOperacao operacao);
    List<ComandaItem> ObterProdutosComanda(Guid comandaId);
    void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar);
    ComandaItem RecuperarComandaItemPorId(Guid comandaItemId);
    List<ComandaOperacao> OperacoesPorComandaId(Guid id);
    void InserirImpressora(ImpressoraComanda impressora);
    void AtualizarImpressora(ImpressoraComanda impressora);
    ImpressoraComanda RecuperarImpressoraPorId(Guid id);
    List<ImpressoraComanda> ProcurarImpressora(string texto, byte empresaId);
    /// <summary>
    /// Returns the group link record for a product group; the next method returns the printer
    /// itself for the same company and group key.
    /// </summary>
    ImpressoraComandaGrupo RecuperarImpressoraGrupoPorGrupoId(byte empresaId, Guid produtoGrupoId);
    ImpressoraComanda RecuperarImpressoraPorProdutoGrupoId(byte empresaId, Guid produtoGrupoId);
    void EliminarImpressora(ImpressoraComanda impressora);
    void AtualizarImpressoraComandaGrupo(ImpressoraComandaGrupo impressoraComandaGrupo);
    void InserirImpressoraComandaGrupo(ImpressoraComandaGrupo impressoraComandaGrupo);
    void EliminarImpressoraGrupo(ImpressoraComandaGrupo grupo);
    List<ImpressoraComanda> ObterTodasImpressorasComandas(byte empresaId);
    void InserirPrepagamento(ComandaPrepagamento prepagamento);
    List<ComandaPrepagamento> ObterPrepagamentosPorComandaId(Guid comandaId);
    void InserirComandaEliminada(ComandaEliminada comandaEliminada);
    /// <summary>
    /// Has the same signature as BuscarPorId, taking a Guid and returning a Comanda.
    /// </summary>
    Comanda RecurarComandaPorId(Guid id);
    void AtualizarComanda(Comanda comanda);
    /// <summary>
    /// Finds a comanda by its identification text, scoped to one company.
    /// </summary>
    Comanda RecuperarComandaPorIdentificacao(string identificacao, byte empresaId);
}
