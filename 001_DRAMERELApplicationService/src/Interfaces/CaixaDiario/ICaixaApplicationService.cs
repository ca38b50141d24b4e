/*
 * Declares the Caixa service contract, through which callers work with view models and
 * CaixaValorViewCommand lists rather than domain entities. Registers, openings and sales are keyed
 * by Guid, while companies are keyed by a byte empresaId. AbrirCaixa, FecharCaixa, Sangria,
 * Suprimento and the other write methods return nothing, so callers get no result back from them.
 * The last group (RecuperarPorId through Remover) handles CaixaViewModel records by Guid or name.
 */
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Valores.Commands.Caixa;

namespace DRAMEREL.ApplicationService.Interfaces.CaixaDiario;

public interface ICaixaApplicationService
{
    void AbrirCaixa(CaixaAberturaViewModel abrirCaixaViewModel);
    void FecharCaixa(CaixaFechamentoViewModel fecharCaixaViewModel);
    void EstornarFechamento(Guid aberturaId);
    void Sangria(CaixaSuprimentoSangriaViewModel sangria);
    void Suprimento(CaixaSuprimentoSangriaViewModel suprimento);
    List<CaixaAbertoViewModel> UltimosCaixas(byte empresaId);
    CaixaAbertoViewModel UltimoCaixaPorCaixaId(Guid caixaId);
    List<CaixaAbertoViewModel> CaixasAbertos(byte empresaId);
    CaixaAbertoViewModel RecuperarCaixaAberturaPorId(Guid id);
    List<CaixaValorViewCommand> ValoresEmCaixa(Guid caixaAberturaId);
    List<CaixaValorViewCommand> ValoresCofrePorEmpresaId(byte empresaId);
    /// <summary>
    /// Returns a CaixaFechamentoViewModel for an opening id, the same type FecharCaixa takes, so a
    /// caller can fill in this result and pass it back.
    /// </summary>
    CaixaFechamentoViewModel IniciarFechamentoCaixa(Guid caixaAberturaId);
    List<CaixaFechamentoProdutoVendidoViewModel> ResumoProdutosVendidosCaixa(Guid caixaAberturaId);
    List<CaixaValorViewCommand> ResumoValoresCaixa(Guid caixaAberturaId);
    decimal QuantidadeProdutoVendidoCaixa(Guid caixaAberturaId, Guid produtoId);
    List<CaixaFechadoProcuraViewModel> ProcurarCaixaFechado(CaixaProcuraFiltroViewModel filtro);
    CaixaFechamentoConferenciaViewModel Conferencia(Guid caixaAberturaId);
    void CorrigirSaldoFechamento(byte empresaId);
    CaixaFechamentoConferenciaSimplificadaViewModel ConferenciaSimplificada(Guid caixaAberturaId);
    /// <summary>
    /// Returns a FiscalCancelamentoViewModel, the same type IFiscalApplicationService.Cancelar
    /// takes.
    /// </summary>
    FiscalCancelamentoViewModel CancelarUltimaVendaPorCaixaAberturaId(Guid caixaAberturaId);
    /// <summary>
    /// The nullable Guid lets the method return null instead of an id.
    /// </summary>
    Guid? UltimaVendaIdPorCaixaAberturaId(Guid caixaAberturaId);
    void AtualizarCaixaAbertura(CaixaAbertoViewModel caixaAbertura);

    List<CaixaViewModel> CaixasPorEmpresaId(byte empresaId);

    CaixaCegoConferenciaViewModel CaixaCegoConferencia(Guid caixaAberturaId);

    CaixaViewModel RecuperarPorId(Guid id);
    List<CaixaViewModel> ProcurarPorNome(string nomeCaixa);
    void Atualizar(CaixaViewModel caixa);
    void Inserir(CaixaViewModel caixa);
    void Remover(Guid id);
    CaixaAbertoViewModel RecuperarCaixaAberturaPorCaixaId(Guid caixaId);
}
