using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ContaReceber;
using DRAMEREL.ApplicationService.ViewModels.ControleConta;
using DRAMEREL.ApplicationService.ViewModels.VencimentoCartao;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Valores;

/// <summary>
/// Declares the financial contract: duplicates by sale, entry or value ids; a client's pending
/// values and history; receipts, write-offs, transfers, extensions and renegotiations; card
/// due-date queries, fee calculation and settlement; manual entries; and grouped or received-value
/// reports. Most records are addressed by Guid ids, with FinanceiroValor ids naming individual
/// values within an entry.
/// </summary>
public interface IFinanceiroApplicationService
{
    List<DuplicataViewModel> DuplicatasPorVendaId(Guid vendaId);

    /// <summary>
    /// Método utilizado para recuperar as duplicatas de um lançamento pendente ou renegociado no financeiro
    /// </summary>
    /// <param name="financeiroId"></param>
    /// <returns></returns>
    List<DuplicataViewModel> DuplicatasPorFinanceiroId(Guid financeiroId);

    /// <summary>
    /// Método utilizado para recuperar as duplicatas de uma baixa do cliente
    /// </summary>
    /// <param name="financeiroValorIds"></param>
    /// <returns></returns>
    List<DuplicataViewModel> DuplicatasPorFinanceiroValorIds(List<Guid> financeiroValorIds);

    /// <summary>
    /// The bool decides whether the returned pending values also carry their products.
    /// </summary>
    List<FinanceiroPendenteViewCommand> ValoresPendentesDoCliente(Guid clienteId, bool retornaProdutos);
    void RecebimentoCliente(RecebimentoClienteViewModel recebimento);
    List<AgendaConsultaViewModel> ConsultarAgendaContas(AgendaContaFiltroViewModel filtro);
    List<PagamentoContaEspecieViewModel> ConsultarPagamentoEspecieAgendaContas(AgendaContaFiltroViewModel filtro);
    void BaixarFinanceiro(BaixaFinanceiroViewModel baixa);
    /// <summary>
    /// Sets one value's duplicate-delivered flag directly from the bool passed in.
    /// </summary>
    void AtualizarDuplicataEntregue(Guid financeiroValorId, bool duplicataEntregue);
    List<HistoricoValoresDoClienteViewModel> HistoricoValoresDoCliente(Guid clienteId);
    /// <summary>
    /// Reads a manual client account entry by its FinanceiroValor id in the shape that
    /// IncluirLancamentoManualContaCliente takes, so the pair can load and save the same model.
    /// </summary>
    ContaClientePendenteIncluirViewModel ObterLancamentoManualContaCliente(Guid financeiroValorId);
    void IncluirLancamentoManualContaCliente(ContaClientePendenteIncluirViewModel conta);
    /// <summary>
    /// Deletes by lancamentoId, the same key that VisualizarRecebimento reads.
    /// </summary>
    void Eliminar(Guid lancamentoId);
    List<VencimentoCartaoViewModel> ConsultarVencimentoCartao(VencimentoCartaoFiltroViewModel filtro);
    List<VencimentoContaReceberViewModel> ConsultarVencimentoContaReceber(ContaReceberFiltroViewModel filtro);

    List<CartaoBandeiraViewModel> CarregarBandeiras();
    RecebimentoClienteViewModel VisualizarRecebimento(Guid lancamentoId);
    List<ProdutoVisualizaViewModel> RecuperarProdutosDaVenda(Guid vendaId);
    List<ProdutoVisualizaViewModel> RecuperarProdutosDaComanda(Guid comandaId);
    void IncluirLancamentoManualFinanceiro(FinanceiroValorViewModel financeiroValor);
    void AtualizarLancamentoManualFinanceiro(FinanceiroValorViewModel financeiroValor);
    /// <summary>
    /// Takes the selected card due dates and returns a list of the same type, so the computed fees
    /// come back on the returned rows, which callers should use.
    /// </summary>
    List<VencimentoCartaoViewModel> CalcularComissaoVencimentosCartao(List<VencimentoCartaoViewModel> selecionados);
    /// <summary>
    /// Método utilizado para transferir um lançamento financeiro para o cofre
    /// </summary>
    /// <param name="transferencia"></param>
    void Transferir(TransferenciaViewModel transferencia);
    /// <summary>
    /// Settlement takes its own BaixaCartaoViewModel, separate from BaixarFinanceiro above.
    /// </summary>
    void BaixarVencimentosCartao(BaixaCartaoViewModel baixa);
    FinanceiroValorViewModel ObterLancamentoManualContaAgendaPorFinanceiroValorId(Guid financeiroValorId);
    List<FinanceiroValorOperacaoViewModel> FinanceiroValorOperacoesPorId(Guid financeiroValorId);
    void InserirProrrogacao(FinanceiroValorProrrogacaoViewModel prorrogacao);
    void Renegociar(FinanceiroRenegociacaoViewModel renegociacao);
    /// <summary>
    /// The company id is a byte and the range comes from a PeriodoDataViewModel.
    /// </summary>
    List<FinanceiroValorGrupoViewModel> ValoresPorGrupo(byte empresaId, PeriodoDataViewModel periodo);
    List<ContaRecebidaViewModel> ConsultarContasRecebidas(ContaReceberFiltroViewModel filtro);
}
