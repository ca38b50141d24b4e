/*
 * Handles the financial commands of a point of sale: customer receipts, settling open due dates,
 * deleting a posting, moving money between cash registers, cash in and cash out, manual receivable
 * and payable entries, editing them, postponing a due date and renegotiating a debt. Most handlers
 * create a Lancamento stamped with the LoginCache user and company, hang a Financeiro with
 * FinanceiroValor rows on it, and record each receipt, interest or discount as a flow row through
 * the repository. Validation problems are raised as DomainNotification events on the bus. Some
 * handlers stop when _notifications has any; others keep going. Every handler ends with Commit and
 * calls Rollback only when Commit reports failure. The receipt, settlement and delete handlers
 * open a transaction inside try and commit in finally, so writes made before a caught exception
 * still reach Commit.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Valores.Entities;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Domain.Valores.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Valores.Enums;
using Include.Core.Helper;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    /// <summary>
    /// One handler class is registered for twelve command types. BeginTransaction, Commit and
    /// Rollback are inherited from CommandHandler, which receives the same unit of work, bus and
    /// notification handler passed to the constructor.
    /// </summary>
    public class FinanceiroCommandHandler : CommandHandler
        , IHandler<RenegociacaoCommand>
        , IHandler<RecebimentoClienteCommand>
        , IHandler<AtualizarDuplicataEntregueCommand>
        , IHandler<IncluirLancamentoManualContaClienteCommand>
        , IHandler<EliminarFinanceiroCommand>
        , IHandler<BaixarFinanceiroCommand>
        , IHandler<TransferenciaCommand>
        , IHandler<InserirSangriaCommand>
        , IHandler<InserirSuprimentoCommand>
        , IHandler<InserirLancamentoManualFinanceiroCommand>
        , IHandler<AtualizarLancamentoManualFinanceiroCommand>
        , IHandler<InserirProrrogacaoCommand>
    {
        /// <summary>
        /// Used only to raise DomainNotification events. The handlers never throw to report a
        /// validation failure.
        /// </summary>
        private IBus _bus;
        private IEmpresaRepository _empresaRepository;
        /// <summary>
        /// Main repository. It loads and saves Financeiro, FinanceiroValor, flows, cheques,
        /// histories, duplicates and extensions.
        /// </summary>
        private IFinanceiroRepository _repository;
        private ICaixaRepository _caixaRepository;
        private ILancamentoRepository _lancamentoRepository;
        private IClienteRepository _clienteRepository;
        private IPessoaRepository _pessoaRepository;
        /// <summary>
        /// Same instance given to the base class. HasNotifications is read after a batch of checks
        /// to decide whether to stop before writing.
        /// </summary>
        private IDomainNotificationHandler<DomainNotification> _notifications;


        public FinanceiroCommandHandler(IEmpresaRepository empresaRepository, IPessoaRepository pessoaRepository, IClienteRepository clienteRepository, ILancamentoRepository lancamentoRepository, ICaixaRepository caixaRepository, IFinanceiroRepository repository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _empresaRepository = empresaRepository;
            _notifications = notifications;
            _lancamentoRepository = lancamentoRepository;
            _pessoaRepository = pessoaRepository;
            _clienteRepository = clienteRepository;
            _bus = bus;
            _repository = repository;
            _caixaRepository = caixaRepository;
        }

        /// <summary>
        /// Takes a customer's payments and spreads them over the selected due dates. Positive
        /// TotalReceber amounts are collected and negative ones are refunded. Any surplus becomes a
        /// negative cash value marked TROCO. Everything is posted to the open register of the
        /// logged-in station.
        /// </summary>
        public void Handle(RecebimentoClienteCommand message)
        {
            // The register counts as open only when an opening exists and has no closing. The
            // handler returns before BeginTransaction, so nothing is written and no transaction is
            // left open.
            var caixaAbertura = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);
            if (caixaAbertura == null || caixaAbertura.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "O caixa não está aberto!"));
                return;
            }

            try
            {
                BeginTransaction();

                // Unlike the other handlers, the posting id comes from the message instead of
                // Guid.NewGuid.
                var lancamento = new Lancamento(message.LancamentoId, LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
                _lancamentoRepository.Inserir(lancamento);

                var pessoa = _pessoaRepository.RecuperarPorId(message.PessoaId);

                // sumReceber holds what is owed to the company and sumDevolver holds what is owed
                // back (negative). total is payments minus that net, so a positive total is
                // overpayment and a negative total is shortfall.
                var sumPagamentos = message.Pagamentos.Sum(x => x.Valor);
                var sumReceber = message.Vencimentos.Where(x => x.TotalReceber > 0).Sum(x => x.TotalReceber);
                var sumDevolver = message.Vencimentos.Where(x => x.TotalReceber < 0).Sum(x => x.TotalReceber);
                var sumdadosAltoracao = sumReceber + sumDevolver;
                var total = (sumPagamentos - (sumReceber + sumDevolver));

                // The cash Financeiro that receives the payment values is built here, grouped as a
                // term receipt and tied to the register opening checked above.
                var financeiro = Financeiro.FinanceiroFactory.NovoFinanceiro(lancamento.Id, pessoa.Id, pessoa.Nome + " - RC", ETipoConta.Caixa, string.Empty, message.Pagamentos, ContaGrupoFatory.RecebimentoPrazoId(), caixaAbertura.Id);
                decimal valorDinheiro;
                valorDinheiro = 0;


                // On a shortfall, the pool that matches the sign of the net is shrunk so that only
                // the money actually paid gets spread. Example: due dates of 100 and 50, payment
                // 120. sumReceber is 150 and total is -30, so sumReceber becomes 120. In the
                // negative branch, sumDevolver is moved toward zero by the shortfall.
                if (sumdadosAltoracao > 0 && total < 0)
                    sumReceber += total;
                else if (sumdadosAltoracao < 0 && total < 0)
                    sumDevolver = sumDevolver - total;

                // When the adjusted pools exactly match the payments, no change is owed. In the
                // 120 example, 120 + 0 == 120, so total is reset to 0 and no TROCO row is made.
                if ((sumReceber + sumDevolver) == sumPagamentos)
                    total = 0;

                foreach (var item in message.Vencimentos)
                {
                    // The current balance is re-read from the database so it can be compared with
                    // the balance the screen showed.
                    var financeiroValor = _repository.RetornarSimplesFinanceiroValorPorId(item.Id);

                    // A different balance means another station changed this due date. The
                    // notification is raised, but the loop still goes on with this item.
                    if (item.Saldo != financeiroValor.Saldo)
                    {
                        _bus.RaiseEvent(new DomainNotification("Erro", "O vencimento de " + financeiroValor.DataVencimento.ToString("dd/MM/yyyy") + " com saldo de " + item.Saldo.ToString("n2") + " foi alterado por outra estação! Atualize os vencimentos para continuar."));
                    }

                    // Fine and interest are posted only when positive. Each Atribuir call returns
                    // a flow row, which is inserted as its own record.
                    if (item.TotalMulta > 0)
                        _repository.InserFluxo(financeiroValor.AtribuirMulta(lancamento.Id, item.TotalMulta));

                    if (item.TotalJuro > 0)
                        _repository.InserFluxo(financeiroValor.AtribuirJuros(lancamento.Id, item.TotalJuro));

                    // Discount is posted for any non-zero amount, so a negative discount is also
                    // recorded.
                    if (item.TotalDesconto != 0)
                        _repository.InserFluxo(financeiroValor.AtribuiDesconto(lancamento.Id, item.TotalDesconto));

                    // Allocation runs only while some money is left in either pool. Once both
                    // pools are exhausted, later items only get their fine, interest and discount
                    // flows.
                    if (sumReceber != 0 || sumDevolver != 0)
                    {
                        // The sign of the item's balance picks which pool pays it. In the 120
                        // example, the first item (100) takes 100 and leaves 20. The second item
                        // (50) takes only the remaining 20.
                        if (item.Saldo > 0)
                        {
                            if (sumReceber >= item.TotalReceber)
                                valorDinheiro = item.TotalReceber;
                            else
                                valorDinheiro = sumReceber;
                        }
                        else
                        {
                            // Refund amounts are negative, so "<=" means the pool covers the whole
                            // item. Example: pool -60, item -80. -60 <= -80 is false, so only -60
                            // is refunded on this item.
                            if (sumDevolver <= item.TotalReceber)
                                valorDinheiro = item.TotalReceber;
                            else
                                valorDinheiro = sumDevolver;
                        }

                        if (valorDinheiro != 0)
                        {
                            // The receipt flow reduces the due date's balance for the amount
                            // allocated to it.
                            _repository.InserFluxo(financeiroValor.AtribuirRecebimento(lancamento.Id, valorDinheiro));

                            // A due date keeps one history row. It is created on the first receipt
                            // and overwritten with today's date and amount on later receipts.
                            var historico = _repository.RecuperarFinanceiroValorHistoricoPorId(financeiroValor.Id);
                            if (historico == null)
                            {
                                var history = new Valores.Entities.FinanceiroValorHistorico(financeiroValor.Id, DateTime.Today, valorDinheiro);
                                _repository.InserirFinanceiroValorHistorico(history);
                            }
                            else
                            {
                                historico.AlterarHistorico(DateTime.Today, valorDinheiro);
                                _repository.AtualizarFinanceiroValorHistorico(historico);
                            }
                        }

                        // The pool is chosen here by the sign of TotalReceber, while the branch
                        // above chose it by the sign of Saldo.
                        if (item.TotalReceber > 0)
                            sumReceber -= valorDinheiro;
                        else
                            sumDevolver -= valorDinheiro;
                    }

                    // The row is saved even when no money was allocated, so fine, interest and
                    // discount changes on it are persisted.
                    _repository.AtualizarFinanceiroValor(financeiroValor);
                }


                // A remaining positive total is overpayment. It is negated and stored as a
                // negative cash value (change handed back). Example: due 150, paid 200, so total
                // is 50 and a -50 TROCO value is added.
                if (total != 0)
                {
                    total = total * -1;
                    var financeiroValorTroco = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupoFatory.VendasVistaId(), DateTime.Today, "", total, total, EEspecieConta.Caixa, EEspecieValor.Dinheiro);
                    financeiroValorTroco.AtribuirRecebimento(lancamento.Id, financeiroValorTroco.Valor);
                    financeiroValorTroco.Observacao = new FinanceiroValorObservacao(financeiroValorTroco.Id, "TROCO");
                    financeiro.AdicionarValor(financeiroValorTroco);
                }

                //gerar credito no caixa
                financeiro.CaixaFinanceiro = new CaixaFinanceiro(caixaAbertura.Id, financeiro.Id);

                // The receipt Financeiro is inserted last, after all due dates were updated. Its
                // values include the payments and any TROCO row.
                _repository.Inserir(financeiro);
            }
            catch (Exception ex)
            {
                // The exception text is appended to the notification, but the finally block still
                // calls Commit.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível finalizar o recebimento!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Sets or clears the "duplicate delivered" marker of one due date. A marker is inserted
        /// with number 0 only when requested and absent, and removed only when cleared and present,
        /// so repeating the same command changes nothing.
        /// </summary>
        public void Handle(AtualizarDuplicataEntregueCommand message)
        {

            var duplicata = _repository.ObterDuplicataEntreguePorId(message.FinanceiroValorId);
            if (message.DuplicataEntregue)
            {
                if (duplicata == null)
                {
                    _repository.InserirDuplicataEntreque(new FinanceiroValorDuplicata(message.FinanceiroValorId, 0));
                }
            }
            else
            {
                if (duplicata != null)
                {
                    _repository.RemoverDuplicataEntregue(duplicata);
                }
            }

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Creates one receivable installment for a customer by hand. All three checks run before
        /// returning, so the user sees every missing field at once.
        /// </summary>
        public void Handle(IncluirLancamentoManualContaClienteCommand message)
        {
            if (message.ClienteId == Guid.Empty)
            {
                _bus.RaiseEvent(new DomainNotification("ClienteId", "Informe o cliente."));
            }
            // DataVencimento is nullable. The .Value read further down depends on this check
            // having stopped the handler.
            if (message.DataVencimento == null)
            {
                _bus.RaiseEvent(new DomainNotification("DataVencimento", "Informe a data de vencimento."));
            }
            if (message.Valor == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Valor", "Informe o valor."));
            }
            if (_notifications.HasNotifications())
            {
                return;
            }
            var cliente = _clienteRepository.RecuperarPorId(message.ClienteId);

            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);


            // The Financeiro is linked to the person of the customer record, not to the customer
            // id itself.
            var financeiro = new Valores.Entities.Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, cliente.PessoaId, lancamento.DataLancamento, message.Observacao, ETipoConta.Receita, string.Empty, false);
            financeiro.Lancamento = lancamento;

            // A single term installment numbered "1/1", whose value and starting balance are both
            // the message amount.
            var financeiroValor = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupoFatory.VendasPrazoId(), message.DataVencimento.Value, "1/1", message.Valor, message.Valor, EEspecieConta.ContasReceber, EEspecieValor.Prazo);
            // Normal entries take the next duplicate number from the company counter. The company
            // row must be saved so the incremented counter is kept. Imports keep the number they
            // brought, or 0 when none was given.
            if (message.Importacao == false)
            {
                var empresa = _empresaRepository.RecuperarPorId(LoginCache.Empresa.Id);
                financeiroValor.FinanceiroValorDuplicata = new FinanceiroValorDuplicata(financeiroValor.Id, empresa.IncrementarCodigoDuplicata());
                _empresaRepository.Atualizar(empresa);
            }
            else
            {
                financeiroValor.FinanceiroValorDuplicata = new FinanceiroValorDuplicata(financeiroValor.Id, message.NumeroDuplicata == null ? 0 : message.NumeroDuplicata.Value);
            }

            financeiroValor.Observacao = new FinanceiroValorObservacao(financeiroValor.Id, message.Observacao);
            financeiro.AdicionarValor(financeiroValor);

            _repository.Inserir(financeiro);

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Undoes a posting in two phases. First it deletes the Financeiros the posting created.
        /// Then it removes every flow the posting wrote on other due dates, such as receipts made
        /// by a customer receipt, and saves those due dates again.
        /// </summary>
        public void Handle(EliminarFinanceiroCommand message)
        {
            var financeiros = _repository.RecuperarFinanceirosPorLancamentoId(message.LancamentoId);
            try
            {
                BeginTransaction();

                foreach (var financeiro in financeiros)
                {
                    foreach (var financeiroValor in financeiro.FinanceiroValores)
                    {
                        // Cash values are skipped. For any other value, each flow from a different
                        // posting (a later payment) raises one notification. Eliminar is still
                        // called for the Financeiro.
                        if (financeiroValor.ValorEspecie != Valores.Enums.EEspecieValor.Dinheiro && financeiroValor.FinanceiroValorFluxos.Count > 0)
                        {
                            foreach (var fluxo in financeiroValor.FinanceiroValorFluxos.Where(x => x.LancamentoId != message.LancamentoId))
                            {
                                _bus.RaiseEvent(new DomainNotification("Erro", "Não é possível eliminar o financeiro porque de valor " + financeiroValor.Valor.ToString("n2") + " já existe baixa registrada." + Strings.CrLf() + "Estorne as baixas para eliminar o financeiro."));
                            }
                        }
                    }
                    _repository.Eliminar(financeiro);
                }

                var fluxos = _repository.RecuperarFluxosPorLancamentoId(message.LancamentoId);
                FinanceiroValor financeiroValorAtualizar;
                var financeiroValoresAtualizados = new List<FinanceiroValor>();
                foreach (var fluxo in fluxos)
                {
                    // Several flows can point to the same due date. The list keeps each
                    // FinanceiroValor loaded once, so all of its removals act on one in-memory
                    // object.
                    financeiroValorAtualizar = financeiroValoresAtualizados.Where(x => x.Id == fluxo.FinanceiroValorId).FirstOrDefault();
                    if (financeiroValorAtualizar == null)
                    {
                        // The row is loaded together with its flows and history before any flow is
                        // removed from it.
                        financeiroValorAtualizar = _repository.RetornarSimplesFinanceiroValorPorId(fluxo.FinanceiroValorId);
                        financeiroValorAtualizar.FinanceiroValorFluxos = _repository.RecuperarFluxosPorFinanceiroValorId(fluxo.FinanceiroValorId);
                        financeiroValorAtualizar.FinanceiroValorHistorico = _repository.RecuperarFinanceiroValorHistoricoPorId(financeiroValorAtualizar.Id);
                        financeiroValoresAtualizados.Add(financeiroValorAtualizar);
                    }

                    financeiroValorAtualizar.RemoverFluxo(fluxo);
                    _repository.RemoverFluxo(fluxo);
                }

                foreach (var item in financeiroValoresAtualizados)
                {
                    // A history whose Valor is zero is deleted. Every touched due date is then
                    // saved.
                    if (item.FinanceiroValorHistorico != null && item.FinanceiroValorHistorico.Valor == 0)
                    {
                        _repository.RemoverHistoricoValor(item.FinanceiroValorHistorico);
                    }
                    _repository.AtualizarFinanceiroValor(item);
                }
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar o financeiro!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Settles selected due dates with money, card-like payments and third-party cheques taken
        /// from the register. It posts interest, discount and settlement flows on each due date,
        /// and turns any surplus into a TROCO cash value.
        /// </summary>
        public void Handle(BaixarFinanceiroCommand message)
        {
            var caixaAbertura = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);
            if (caixaAbertura == null || caixaAbertura.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "O caixa não está aberto!"));
                return;
            }
            try
            {
                BeginTransaction();
                // Finds the person common to all due dates. Example: A, A, B gives Guid.Empty,
                // because the loop clears the id and stops at the first different person.
                var pessoaId = Guid.Empty;
                foreach (var item in message.Vencimentos)
                {
                    if (pessoaId == Guid.Empty)
                    {
                        pessoaId = item.PessoaId;
                    }
                    else
                    {
                        if (pessoaId != item.PessoaId)
                        {
                            pessoaId = Guid.Empty;
                            break;
                        }
                    }
                }

                var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

                // Positive means the customer handed over more than was settled. Example: 100 in
                // payments plus 50 in cheques minus 120 settled gives 30, which later becomes a
                // -30 TROCO row.
                decimal dinheiro = (message.Pagamentos.Sum(x => x.Valor)) + (message.PagamentoCheques.Sum(x => x.Valor))
                    - (message.Vencimentos.Sum(x => x.ValorBaixa));

                // Vencimentos[0] supplies the account group, so an empty list throws here. The
                // catch block then reports it.
                var financeiro = Financeiro.FinanceiroFactory.NovoFinanceiro(lancamento.Id, pessoaId, message.Observacao, ETipoConta.Caixa, string.Empty, message.Pagamentos, message.Vencimentos[0].ContaGrupoId, caixaAbertura.Id);

                _lancamentoRepository.Inserir(lancamento);

                if (message.PagamentoCheques.Count > 0)//Pagamento com cheque gera um novo valor financeiro
                {
                    // One cheque value is added for the sum of the cheques. Its balance starts at
                    // 0.
                    financeiro.FinanceiroValores.Add(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, message.Vencimentos[0].ContaGrupoId, DateTime.Today, "1/1", message.PagamentoCheques.Sum(x => x.Valor), 0, EEspecieConta.Caixa, EEspecieValor.Cheque));
                    foreach (var cheque in message.PagamentoCheques)
                    {
                        var financeiroValorCheque = _repository.ObterFinanceiroValorChequePorId(cheque.FinanceiroValorChequeId);

                        // Only cheques still held by the company can be used. A cheque already
                        // used elsewhere is skipped with a notification, and the remaining cheques
                        // are processed.
                        if (financeiroValorCheque.Status != EStatusCheque.Empresa)
                        {
                            _bus.RaiseEvent(new DomainNotification("Erro", $"O cheque nº {financeiroValorCheque.Numero} do banco {financeiroValorCheque.Banco} não está disponível para o pagamento, verifique se ele não foi utilizado em outra baixa."));
                            continue;
                        }
                        // Baixar ties the cheque to this posting. Its first transfer record is
                        // then inserted alongside the cheque and its value row.
                        financeiroValorCheque.Baixar(lancamento.Id);
                        _repository.AtualizarFinanceiroValorCheque(financeiroValorCheque);
                        _repository.AtualizarFinanceiroValor(financeiroValorCheque.FinanceiroValor);
                        _repository.InserirTransferenciaCheque(financeiroValorCheque.FinanceiroValorChequeTransferencias.FirstOrDefault());
                    }
                }

                foreach (var item in message.Vencimentos)
                {
                    var financeiroValor = _repository.RetornarSimplesFinanceiroValorPorId(item.FinanceiroValorId);

                    if (item.Saldo != financeiroValor.Saldo)
                    {
                        _bus.RaiseEvent(new DomainNotification("Erro", "O vencimento de " + financeiroValor.DataVencimento.ToString("dd/MM/yyyy") + " com saldo de " + item.Saldo.ToString("n2") + " foi alterado por outra estação! Atualize os vencimentos para continuar."));
                    }

                    // Unlike the receipt handler, interest here is posted for any non-zero amount,
                    // and there is no fine.
                    if (item.Juros != 0)
                        _repository.InserFluxo(financeiroValor.AtribuirJuros(lancamento.Id, item.Juros));

                    if (item.Desconto != 0)
                        _repository.InserFluxo(financeiroValor.AtribuiDesconto(lancamento.Id, item.Desconto));

                    if (item.ValorBaixa != 0)
                        _repository.InserFluxo(financeiroValor.AtribuirRecebimento(lancamento.Id, item.ValorBaixa));

                    _repository.AtualizarFinanceiroValor(financeiroValor);
                }

                // Same change logic as the receipt handler: the surplus is negated and stored as a
                // TROCO cash value.
                if (dinheiro != 0)
                {
                    dinheiro *= -1;

                    var financeiroValor = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupoFatory.VendasVistaId(), DateTime.Today, "", dinheiro, dinheiro, EEspecieConta.Caixa, EEspecieValor.Dinheiro);
                    financeiroValor.AtribuirRecebimento(lancamento.Id, financeiroValor.Valor);
                    financeiroValor.Observacao = new FinanceiroValorObservacao(financeiroValor.Id, "TROCO");
                    financeiro.AdicionarValor(financeiroValor);
                }

                // The register link uses the opening id from the message, not the opening checked
                // at the top of the handler.
                financeiro.CaixaFinanceiro = new CaixaFinanceiro(message.CaixaAberturaId, financeiro.Id);
                _repository.Inserir(financeiro);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível finalizar o recebimento!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Moves cash and cheques from one open register to another. All checks run before anything
        /// is written, and the handler stops if any check failed.
        /// </summary>
        public void Handle(TransferenciaCommand message)
        {
            var caixaDebito = _caixaRepository.RetornarCaixaAberturaPorId(message.DebitoCaixaAberturaId);
            var caixaCredito = _caixaRepository.RetornarCaixaAberturaPorId(message.CreditoCaixaAberturaId);
            var cheques = new List<FinanceiroValorCheque>();

            if (caixaDebito.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("DebitoCaixaAberturaId", "O caixa indicado para o débito está fechado"));
            }
            if (caixaCredito.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("CreditoCaixaAberturaId", "O caixa indicado para o crédito está fechado"));
            }

            // Each referenced cheque is loaded, and the loaded values are summed for comparison
            // with the total typed by the user.
            message.Cheques.ForEach(x => cheques.Add(_repository.ObterFinanceiroValorChequePorId(x.FinanceiroValorChequeId)));

            var totalCheques = cheques.Sum(x => x.FinanceiroValor.Valor);

            if (totalCheques != message.TotalCheque)
            {
                _bus.RaiseEvent(new DomainNotification("TotalCheque", $"O valor informado de cheques ({message.TotalCheque.ToString("n2")}) não confere com o calculado ({totalCheques.ToString("n2")}) !"));
            }

            // Each message cheque must match a loaded record with the same value that sits in the
            // debit register. A missing match or a value difference skips the remaining checks for
            // that cheque.
            foreach (var itemCheque in message.Cheques)
            {
                var chequeDB = cheques.Where(x => x.FinanceiroValorId == itemCheque.FinanceiroValorChequeId).FirstOrDefault();
                if (chequeDB == null)
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", "O cheque no valor de " + itemCheque.Valor.ToString("n2") + " não foi encontrado!"));
                    continue;
                }
                if (chequeDB.FinanceiroValor.Valor != itemCheque.Valor)
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", $"O cheque no valor de {itemCheque.Valor.ToString("n2")} não com o valor registrado no banco de dados ({chequeDB.FinanceiroValor.Valor.ToString("n2")})!"));
                    continue;
                }
                if (chequeDB.CaixaAberturaId != message.DebitoCaixaAberturaId)
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", "O cheque no valor de " + itemCheque.Valor.ToString("n2") + " não está no caixa indicado para debito!"));
                }
            }

            if (_notifications.HasNotifications())
            {
                return;
            }

            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            // Both sides share one posting and no person (Guid.Empty). Their descriptions are
            // prefixed so the exit and the entry can be told apart.
            var financeiroDebito = new Financeiro(Guid.NewGuid(), LoginCache.Empresa.Id, lancamento.Id, Guid.Empty, lancamento.DataLancamento, "RETIRADA PARA TRANSFERÊNCIA " + message.Historico, ETipoConta.Caixa, string.Empty, false);
            var financeiroCredito = new Financeiro(Guid.NewGuid(), LoginCache.Empresa.Id, lancamento.Id, Guid.Empty, lancamento.DataLancamento, "ENTRADA DE TRANSFERÊNCIA " + message.Historico, ETipoConta.Caixa, string.Empty, false);

            _lancamentoRepository.Inserir(lancamento);

            // The debit side is negative and the credit side is positive. Example: 200 in cash
            // gives -200 on the debit side and +200 on the credit side.
            if (message.TotalDinheiro != 0)
            {
                financeiroDebito.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), financeiroDebito.Id, 1, ContaGrupoFatory.TransferenciaId(), DateTime.Now, "", (message.TotalDinheiro * -1), (message.TotalDinheiro * -1), EEspecieConta.Caixa, EEspecieValor.Dinheiro));
                financeiroCredito.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), financeiroCredito.Id, 1, ContaGrupoFatory.TransferenciaId(), DateTime.Now, "", (message.TotalDinheiro), (message.TotalDinheiro), EEspecieConta.Caixa, EEspecieValor.Dinheiro));
            }

            // Each cheque is moved to the credit register and gets a transfer record under this
            // posting. Then one aggregate cheque value is added to each side.
            if (message.TotalCheque != 0)//Atualiza os cheques transferidos
            {
                foreach (var financeiroValorCheque in cheques)
                {
                    financeiroValorCheque.AtualizarCaixaAberturaId(message.CreditoCaixaAberturaId);
                    _repository.AtualizarFinanceiroValorCheque(financeiroValorCheque);
                    _repository.InserirTransferenciaCheque(new FinanceiroValorChequeTransferencia(Guid.NewGuid(), lancamento.Id, financeiroValorCheque.FinanceiroValorId));
                }

                financeiroDebito.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), financeiroDebito.Id, 1, ContaGrupoFatory.TransferenciaId(), DateTime.Now, "", (message.TotalCheque * -1), (message.TotalCheque * -1), EEspecieConta.Caixa, EEspecieValor.Cheque));
                financeiroCredito.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), financeiroCredito.Id, 1, ContaGrupoFatory.TransferenciaId(), DateTime.Now, "", (message.TotalCheque), (message.TotalCheque), EEspecieConta.Caixa, EEspecieValor.Cheque));
            }


            // Each Financeiro is tied to its own register opening, so the two registers each see
            // their own side.
            financeiroDebito.CaixaFinanceiro = new CaixaFinanceiro(message.DebitoCaixaAberturaId, financeiroDebito.Id);
            financeiroCredito.CaixaFinanceiro = new CaixaFinanceiro(message.CreditoCaixaAberturaId, financeiroCredito.Id);
            _repository.Inserir(financeiroDebito);
            _repository.Inserir(financeiroCredito);

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Cash in. It posts to the station's register, or to the company vault when Cofre is set.
        /// The value is positive.
        /// </summary>
        public void Handle(InserirSuprimentoCommand message)
        {
            CaixaAbertura caixaAbertura = null;
            if (!message.Cofre)
            {
                caixaAbertura = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);
            }
            else
            {
                caixaAbertura = _caixaRepository.CofrePorEmpresaId(LoginCache.Empresa.Id);
            }

            if (caixaAbertura == null || caixaAbertura.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Seu caixa está fechado"));
                return;
            }

            // The posting date comes from the message, so entries can be dated in the past.
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, message.DataLancamento);

            var financeiro = new Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, message.PessoaId, lancamento.DataLancamento, message.Historico, ETipoConta.Caixa, message.Documento, false);
            financeiro.FinanceiroValores = new List<FinanceiroValor>();
            financeiro.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, message.ContaGrupoId, lancamento.DataLancamento, "1/1", message.Valor, message.Valor, EEspecieConta.Caixa, EEspecieValor.Dinheiro));
            financeiro.CaixaFinanceiro = new CaixaFinanceiro(caixaAbertura.Id, financeiro.Id);

            // Validation runs on the built Financeiro. When it fails, nothing has been inserted
            // yet.
            if (!ValidarFinanceiro(financeiro)) return;

            _lancamentoRepository.Inserir(lancamento);
            _repository.Inserir(financeiro);

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Checks that the description is filled and that every value has an account group and a
        /// non-zero amount. It returns false when any notification is present, including ones
        /// raised before this call.
        /// </summary>
        private bool ValidarFinanceiro(Financeiro financeiro)
        {
            if (string.IsNullOrEmpty(financeiro.Historico))
            {
                _bus.RaiseEvent(new DomainNotification("Historico", "Informe uma observação para o lançamento."));
            }

            foreach (var financeiroValor in financeiro.FinanceiroValores)
            {
                if (financeiroValor.ContaGrupoId == Guid.Empty)
                {
                    _bus.RaiseEvent(new DomainNotification("ContaGrupoId", "Informe o grupo para o lançamento."));
                }
                if (financeiroValor.Valor == 0)
                {
                    _bus.RaiseEvent(new DomainNotification("Valor", "Informe o valor para o lançamento."));
                }
            }
            return !_notifications.HasNotifications();
        }
        /// <summary>
        /// Cash out. It mirrors the cash-in handler, except that the single cash value is negated.
        /// Example: Valor 80 is stored as -80.
        /// </summary>
        public void Handle(InserirSangriaCommand message)
        {
            CaixaAbertura caixaAbertura = null;
            if (!message.Cofre)
            {
                caixaAbertura = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);
            }
            else
            {
                caixaAbertura = _caixaRepository.CofrePorEmpresaId(LoginCache.Empresa.Id);
            }

            if (caixaAbertura == null || caixaAbertura.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Seu caixa está fechado"));
                return;
            }
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, message.DataLancamento);

            var financeiro = new Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, message.PessoaId, lancamento.DataLancamento, message.Historico, ETipoConta.Caixa, message.Documento, false);
            financeiro.FinanceiroValores = new List<FinanceiroValor>();
            financeiro.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, message.ContaGrupoId, lancamento.DataLancamento, "1/1", (message.Valor * -1), (message.Valor * -1), EEspecieConta.Caixa, EEspecieValor.Dinheiro));
            financeiro.CaixaFinanceiro = new CaixaFinanceiro(caixaAbertura.Id, financeiro.Id);

            if (!ValidarFinanceiro(financeiro)) return;

            _lancamentoRepository.Inserir(lancamento);
            _repository.Inserir(financeiro);

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Manual payable entry, either as one installment or as a list of installments that must
        /// add up to the total.
        /// </summary>
        public void Handle(InserirLancamentoManualFinanceiroCommand message)
        {
            if (message.PessoaId == Guid.Empty)
            {
                _bus.RaiseEvent(new DomainNotification("PessoaId", "Informe o envolvido."));
            }

            if (message.ContaGrupoId == Guid.Empty)
            {
                _bus.RaiseEvent(new DomainNotification("ContaGrupoId", "Informe o grupo fincanceiro."));
            }

            if (message.Valor == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Valor", "Informe o valor."));
            }

            // Example: total 300 with installments 100 + 100 + 90 = 290 is rejected.
            // Single-installment entries skip this check.
            if (message.Parcelas > 1)
            {
                var totalVencimentos = message.Vencimentos.Sum(x => x.Valor);
                if (message.Valor != totalVencimentos)
                {
                    _bus.RaiseEvent(new DomainNotification("Vencimentos", $"A soma dos valores das parcelas({totalVencimentos.ToString("n2")}), deve ser igual ao valor informado({message.Valor.ToString("n2")})."));
                }
            }


            if (_notifications.HasNotifications())
            {
                return;
            }

            // A single installment gets "1/1" when no number is given, and an empty document when
            // none is given.
            if (message.Parcelas <= 1)
            {
                var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

                var financeiro = new Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, message.PessoaId, lancamento.DataLancamento, message.Historico, ETipoConta.Receita, string.IsNullOrEmpty(message.Documento) ? "" : message.Documento, false);
                financeiro.Lancamento = lancamento;
                _lancamentoRepository.Inserir(lancamento);

                var financeiroValor = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, message.ContaGrupoId, message.DataVencimento, string.IsNullOrEmpty(message.Numero) ? "1/1" : message.Numero, message.Valor, message.Valor, EEspecieConta.ContasPagar, EEspecieValor.Prazo);
                financeiro.AdicionarValor(financeiroValor);

                _repository.Inserir(financeiro);
            }
            else
            {
                // Each installment gets its own posting and its own Financeiro. The document field
                // is left empty for all of them.
                foreach (var item in message.Vencimentos)
                {
                    var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

                    var financeiro = new Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, message.PessoaId, lancamento.DataLancamento, message.Historico, ETipoConta.Receita, string.Empty, false);

                    var financeiroValor = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, message.ContaGrupoId, item.DataVencimento, item.Numero, item.Valor, item.Valor, EEspecieConta.ContasPagar, EEspecieValor.Prazo);

                    _lancamentoRepository.Inserir(lancamento);

                    financeiro.AdicionarValor(financeiroValor);

                    _repository.Inserir(financeiro);
                }
            }

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Edits a manual entry. The amount changes only while nothing has been paid, meaning
        /// balance equals value. Example: value 500 and balance 500 allows the change, but balance
        /// 300 keeps 500.
        /// </summary>
        public void Handle(AtualizarLancamentoManualFinanceiroCommand message)
        {
            var financeiroValor = _repository.RetornarFinanceiroValorPorId(message.FinanceiroValorId);
            if (financeiroValor.Saldo == financeiroValor.Valor)
            {
                financeiroValor.AlterarValor(message.Valor);
            }
            // The other fields always change. They are spread over the due date, its Financeiro
            // and its posting, which must all be loaded with the due date for these calls to work.
            financeiroValor.AlterarNumero(message.Numero);
            financeiroValor.AlterarDataVencimento(message.DataVencimento);
            financeiroValor.AlterarContaGrupoId(message.ContaGrupoId);
            financeiroValor.Financeiro.AlterarDataLancamento(message.DataLancamento);
            financeiroValor.Financeiro.AlterarDocumento(message.Documento);
            financeiroValor.Financeiro.AlterarPessoaId(message.PessoaId);
            financeiroValor.Financeiro.AlterarHistorico(message.Historico);
            // The posting date is kept equal to the Financeiro date, and both are saved below.
            financeiroValor.Financeiro.Lancamento.AlterarDataLancamento(message.DataLancamento);

            _lancamentoRepository.Atualizar(financeiroValor.Financeiro.Lancamento);
            _repository.Atualizar(financeiroValor.Financeiro);
            _repository.AtualizarFinanceiroValor(financeiroValor);

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Postpones a due date and keeps a record of the previous date under a new posting.
        /// </summary>
        public void Handle(InserirProrrogacaoCommand message)
        {
            var financeiroValor = _repository.RecuperarFinanceiroValorId(message.FinanceiroValorId);
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            // The old due date is captured here, before AlterarDataVencimento replaces it.
            var prorrogacao = new FinanceiroValorProrrogacao(Guid.NewGuid(), message.FinanceiroValorId, lancamento.Id, financeiroValor.DataVencimento);
            prorrogacao.Lancamento = lancamento;

            financeiroValor.AlterarDataVencimento(message.DataVencimento);

            // The transaction covers only the two writes. The reads and the entity changes happen
            // before it.
            BeginTransaction();
            _repository.InserirProrrogacao(prorrogacao);
            _repository.AtualizarFinanceiroValor(financeiroValor);

            if (!Commit()) Rollback();
        }

        /// <summary>
        /// Replaces open due dates of a person with new installments. The old ones are listed with
        /// their balances in a FinanceiroRenegociacao and their balances are set to zero.
        /// </summary>
        public void Handle(RenegociacaoCommand message)
        {
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
            var pessoa = _pessoaRepository.RecuperarPorId(message.PessoaId);
            var financeiro = new Financeiro(Guid.NewGuid(), LoginCache.Empresa.Id, lancamento.Id, pessoa.Id, lancamento.DataLancamento, pessoa.Nome + " - Renegociação", ETipoConta.Receita, string.Empty, false);

            // The gross, discount, surcharge and net totals are taken from the message as given.
            var renegociacao = new FinanceiroRenegociacao(Guid.NewGuid(), financeiro.Id, message.TotalBruto, message.TotalDesconto, message.TotalAcrescimo, message.TotalLiquido);
            var empresa = _empresaRepository.RecuperarPorId(LoginCache.Empresa.Id);
            renegociacao.FinanceiroValoresRenegociados = new List<FinanceiroValorRenegociado>();


            foreach (var item in message.NovosVencimentos)
            {
                var financeiroValor = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupoFatory.VendasPrazoId(), item.DataVencimento, item.Numero, item.Valor, item.Valor, EEspecieConta.ContasReceber, EEspecieValor.Prazo);
                // Each new installment draws the next duplicate number from the company counter.
                // The company is saved at the end so the counter is kept.
                financeiroValor.FinanceiroValorDuplicata = new FinanceiroValorDuplicata(financeiroValor.Id, empresa.IncrementarCodigoDuplicata());
                financeiro.AdicionarValor(financeiroValor);
            }

            renegociacao.Financeiro = financeiro;
            financeiro.Lancamento = lancamento;

            foreach (var item in message.VencimentosRenegociados)
            {
                // The balance recorded for each old due date is the one sent in the message, not
                // one re-read from the database.
                renegociacao.FinanceiroValoresRenegociados.Add(new FinanceiroValorRenegociado(renegociacao.Id, item.Id, item.Saldo));


                var financeiroValorUpdate = _repository.RecuperarFinanceiroValorId(item.Id);
                // The old due date is loaded again and its balance set to zero, so it no longer
                // counts as open.
                financeiroValorUpdate.ZerarSaldo();
                _repository.AtualizarFinanceiroValor(financeiroValorUpdate);
            }

            _repository.Inserir(financeiro);
            _empresaRepository.Atualizar(empresa);

            if (!Commit()) Rollback();
        }
    }
}
