/*
 * Persistence and query contract for Financeiro records and their FinanceiroValor entries, along
 * with the cheque, duplicata, fluxo, historico and prorrogacao rows attached to them. Write
 * methods take whole entities, while read methods return entities or lists of view commands.
 * Lookups are keyed by Guids such as caixaAberturaId, clienteId, vendaId, comandaId or
 * lancamentoId. Company-scoped reports take a byte empresaId with a date range.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.VencimentoCartao.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IFinanceiroRepository
    {
        /// <summary>
        /// Whole-Financeiro writes; Eliminar accepts either the entity or only its Guid.
        /// </summary>
        void Inserir(Financeiro financeiro);
        void Eliminar(Financeiro financeiro);
        void Eliminar(Guid id);
        void Atualizar(Financeiro financeiro);

        /// <summary>
        /// Singular lookup by lancamentoId; RecuperarFinanceirosPorLancamentoId returns a List for
        /// the same key.
        /// </summary>
        Financeiro RetornarFinanceiroPorLancamentoId(Guid lancamentoId);
        Financeiro RetornarFinanceiroPorId(Guid id);
        List<CaixaValorObterCommand> ValoresEmCaixa(Guid caixaAberturaId);

        List<FinanceiroValor> ObterFinanceiroValorPorFinanceiroId(Guid fincanceiroId);

        List<CaixaValorObterCommand> ValoresCofrePorId(Guid cofreCaixaAberturaId);
        List<CaixaValorObterCommand> ValoresPendentesDoCliente(Guid clienteId);
        /// <summary>
        /// Returns one FinanceiroValor by its own Guid; RetornarSimplesFinanceiroValorPorId and
        /// RecuperarFinanceiroValorId share this Guid-to-FinanceiroValor shape.
        /// </summary>
        FinanceiroValor RetornarFinanceiroValorPorId(Guid id);
        void AtualizarFinanceiroValor(FinanceiroValor financeiroValor);

        List<CaixaValorObterCommand> TodosOsValoresDoCaixa(Guid caixaAberturaId);
        /// <summary>
        /// Cheque rows are loaded by caixaAberturaId or by id and saved through
        /// AtualizarFinanceiroValorCheque, separately from AtualizarFinanceiroValor.
        /// </summary>
        List<FinanceiroValorCheque> ChequesPendentesPorCaixaAberturaId(Guid caixaAberturaId);
        void AtualizarFinanceiroValorCheque(FinanceiroValorCheque cheque);
        List<Financeiro> RecuperarFinanceirosPorLancamentoId(Guid lancamentoId);
        List<AgendaContaViewCommand> AgendaContas(AgendaContaFiltroCommand filtro);
        List<FinanceiroValorChequeTransferencia> ChequesTransferidosPorLancamentoId(Guid lancamentoId);
        /// <summary>
        /// Duplicata entries are fetched by financeiroValorId and added or removed as whole
        /// entities.
        /// </summary>
        FinanceiroValorDuplicata ObterDuplicataEntreguePorId(Guid financeiroValorId);
        void InserirDuplicataEntreque(FinanceiroValorDuplicata duplicataEntregue);
        void RemoverDuplicataEntregue(FinanceiroValorDuplicata duplicataEntregue);
        List<HistoricoValoresDoClienteViewCommand> HistoricoValoresDoCliente(Guid clienteId);
        List<ContaRecebidaViewCommand> ConsultarContasRecebidas(ContaReceberFiltroCommand filtro);
        /// <summary>
        /// Two fluxo reads share lancamentoId as their key but return List and IEnumerable
        /// respectively; RecuperarFluxosPorFinanceiroValorId returns an ICollection.
        /// </summary>
        List<FinanceiroValorFluxo> RecuperarFluxosPorLancamentoId(Guid lancamentoId);
        void EliminarFinanceiroValorFluxo(FinanceiroValorFluxo fluxo);
        void RemoverHistoricoValor(FinanceiroValorHistorico financeiroValorHistorico);
        /// <summary>
        /// Returns a plain int for the cupom, while NumeroNotaPorVendaId returns int?, so callers
        /// of that method must handle null.
        /// </summary>
        int NumeroCupomPorVendaId(Guid vendaId);
        /// <summary>
        /// Filters by byte empresaId, a Guid named guid, and the dataInicial to dataFinal range.
        /// </summary>
        IEnumerable<FinanceiroValor> RecuperarFinanceirosPorEmpresaEGrupoId(byte empresaId, Guid guid, DateTime dataInicial, DateTime dataFinal);
        List<VencimentoCartaoViewCommand> ConsultarVencimentoCartao(VencimentoCartaoFiltroViewCommand filtro);
        List<CaixaValorObterCommand> ConsultarVencimentoContaReceber(ContaReceberFiltroCommand filtro);
        List<CartaoBandeira> CarregarBandeiras();
        IEnumerable<FinanceiroValorFluxo> RecuperarFinanceiroValorFluxoPorLancamentoId(Guid lancamentoId);
        List<ProdutoVisualizaViewCommand> RecuperarProdutosDaVenda(Guid vendaId);
        List<ProdutoVisualizaViewCommand> RecuperarProdutosDaComanda(Guid comandaId);
        void EliminarFinanceiroValor(FinanceiroValor financeiroValor);
        void InserirFinanceiroValor(FinanceiroValor financeiroValor);
        void InserirTransferenciaCheque(FinanceiroValorChequeTransferencia financeiroValorChequeTransferencia);
        FinanceiroValorCheque ObterFinanceiroValorChequePorId(Guid financeiroValorChequeId);
        List<ContaGrupoValorViewCommand> RecuperarValoresGruposQueNaoSaoVendaPorAberturaId(Guid caixaAberturaId);
        /// <summary>
        /// Both methods take the same empresaId and date range and return
        /// AdquirenteValoresViewCommand lists, one for card sales and one for PIX.
        /// </summary>
        List<AdquirenteValoresViewCommand> VendasCartaoAdquirente(byte empresaId, DateTime dataInicial, DateTime dataFinal);
        List<AdquirenteValoresViewCommand> VendasPix(byte empresaId, DateTime dataInicial, DateTime dataFinal);
        int? NumeroNotaPorVendaId(Guid vendaId);
        /// <summary>
        /// Parameter order matters: corretoPessoaId comes first, eliminarPessoaId second.
        /// </summary>
        void UnificarPessoa(Guid corretoPessoaId, Guid eliminarPessoaId);
        FinanceiroValor RetornarSimplesFinanceiroValorPorId(Guid id);
        /// <summary>
        /// Fluxo rows are added with InserFluxo and removed with RemoverFluxo or
        /// EliminarFinanceiroValorFluxo.
        /// </summary>
        void InserFluxo(FinanceiroValorFluxo financeiroValorFluxo);
        FinanceiroValorHistorico RecuperarFinanceiroValorHistoricoPorId(Guid id);
        void AtualizarFinanceiroValorHistorico(FinanceiroValorHistorico financeiroValorHistorico);
        void InserirFinanceiroValorHistorico(FinanceiroValorHistorico financeiroValorHistorico);
        List<FinanceiroValorOperacaoViewCommand> FinanceiroValorOperacoesPorId(Guid financeiroValorId);
        void RemoverFluxo(FinanceiroValorFluxo fluxo);
        System.Collections.Generic.ICollection<FinanceiroValorFluxo> RecuperarFluxosPorFinanceiroValorId(Guid financeiroValorId);
        FinanceiroValor RecuperarFinanceiroValorId(Guid financeiroValorId);
        void InserirProrrogacao(FinanceiroValorProrrogacao financeiroValorProrrocacao);
        /// <summary>
        /// Duplicatas can be listed by vendaId, by financeiroId, or for a whole List of
        /// financeiroValor Guids in one call.
        /// </summary>
        List<FinanceiroValor> RecuperarDuplicatasPorVendaId(Guid vendaId);
        List<FinanceiroValor> RecuperarDuplicatasPorFinaceiroId(Guid financeiroId);
        List<FinanceiroValor> RecuperarDuplicatasPorFinaceiroValorId(List<Guid> financeiroValorIds);
        List<FinanceiroValorGrupoViewCommand> ObterFinanceiroValorEmDinheiroGrupoPorCaixaAberturaId(Guid caixaAberturaId);
        List<FinanceiroValorGrupoViewCommand> ValoresPorGrupo(byte empresaId, PeriodoDatasCommand periodo);
        /// <summary>
        /// Returns a single decimal for one caixaAberturaId rather than a list of rows.
        /// </summary>
        decimal ObterValorDinheiroVendasPorCaixaAberturaId(Guid caixaAberturaId);
        /// <summary>
        /// Takes the same AgendaContaFiltroCommand as AgendaContas but yields
        /// PagamentoContaEspecieCommand rows.
        /// </summary>
        List<PagamentoContaEspecieCommand> AgendaPagamentosContaEspecie(AgendaContaFiltroCommand agendaContaFiltroCommand);
    }
}
