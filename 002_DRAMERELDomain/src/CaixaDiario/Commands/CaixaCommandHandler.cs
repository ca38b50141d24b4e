/*
 * Handles the cash register commands: it creates and renames registers, opens a session, edits an
 * opening, closes a session, reverses a closing and rebuilds closing withdrawals for a company.
 * Closing is the main path. It sums the session's cash and pending cheques, can open the next
 * session and hand it change, and sends the rest to the company safe through TransferirValores.
 * TransferirValores writes a paired debit and credit Financeiro under one Lancamento. Reversal and
 * correction find these records again by the closing's LancamentoId, so every transfer of a
 * closing must share that id. Most handlers catch repository errors as DomainNotification events
 * on the bus, and all of them finish with Commit unless they return early from a check.
 */
using Include.Core.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class CaixaCommandHandler : CommandHandler, IHandler<InserirCaixaAberturaCommand>,
        IHandler<InserirCaixaFechamentoCommand>,
        IHandler<EstornarCaixaFechamentoCommand>,
        IHandler<CorrigirRetiradaFechamentoCaixaCommand>,
        IHandler<AtualizarCaixaAberturaCommand>,
        IHandler<InserirCaixaCommand>,
        IHandler<AtualizarCaixaCommand>

    {
        private IFinanceiroRepository _financeiroRepository;
        private ICaixaRepository _repository;
        private ILancamentoRepository _lancamentoRepository;
        private IUnitOfWork _uow;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IProdutoRepository _produtoRepository;

        /// <summary>
        /// Besides keeping its own references, the constructor passes the unit of work, bus and
        /// notification handler to the CommandHandler base. That base supplies the
        /// BeginTransaction, SaveChanges, Commit and Rollback calls used below.
        /// </summary>
        public CaixaCommandHandler(IProdutoRepository produtoRepository, IFinanceiroRepository financeiroRepository, ILancamentoRepository lancamentoRepository, ICaixaRepository repository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoRepository = produtoRepository;
            _financeiroRepository = financeiroRepository;
            _repository = repository;
            _lancamentoRepository = lancamentoRepository;
            _uow = uow;
            _bus = bus;
            _notifications = notifications;
        }
        /// <summary>
        /// Opens a session. A new Lancamento records the logged-in user from LoginCache, the
        /// company and the current time. It is attached to a new CaixaAbertura, which the
        /// repository saves through Abertura.
        /// </summary>
        public void Handle(InserirCaixaAberturaCommand message)
        {
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
            var caixaAbertura = new CaixaAbertura(Guid.NewGuid(), message.CaixaId, lancamento.Id, message.DataAbertura, message.FuncionarioId);
            caixaAbertura.Lancamento = lancamento;
            try
            {
                _repository.Abertura(caixaAbertura);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível abrir o caixa!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                // Commit is called from finally, so it also runs after the catch has raised its
                // notification; if Commit returns false, Rollback follows.
                if (!Commit())
                    Rollback();
            }
        }

        /// <summary>
        /// Closes a session. Example: cash of 500 and a next opening with SaldoAbertura 100. The
        /// 100 goes to the new opening as change, and the remaining 400 goes to the safe along with
        /// every pending cheque. Both transfers and the next opening reuse the closing's Lancamento
        /// id.
        /// </summary>
        public void Handle(InserirCaixaFechamentoCommand message)
        {
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
            var caixaAbertura = _repository.RetornarCaixaAberturaPorId(message.CaixaAberturaId);
            // With no next opening, the closing records 0 as the change left behind.
            var caixa = new CaixaFechamento(message.CaixaAberturaId, lancamento.Id, message.DataFechamento, message.Observacao, message.NovoCaixaAbertura == null ? 0 : message.NovoCaixaAbertura.SaldoAbertura, message.ValorDinheiroInformado, message.ValorCartaoInformado, message.ValorPrazoInformado, message.ValorChequeInformado, message.ValorBancarioInformado);
            CaixaAbertura novoCaixaAbertura = null;

            if (message.NovoCaixaAbertura != null)
            {
                novoCaixaAbertura = new CaixaAbertura(Guid.NewGuid(), caixaAbertura.CaixaId, lancamento.Id, message.NovoCaixaAbertura.DataAbertura, message.NovoCaixaAbertura.FuncionarioId);
                // This check runs after the new opening object is built but before
                // BeginTransaction, so returning here saves nothing. An equal date is refused as
                // well.
                if (message.NovoCaixaAbertura.DataAbertura <= caixaAbertura.DataAbertura)
                {
                    _bus.RaiseEvent(new DomainNotification("NovoCaixa.DataAbertura", $"A data de abertura do novo caixa não pode ser menor que a data de abertura do caixa anterior ({caixaAbertura.DataAbertura.ToString("dd/MM/yyyy HH:mm")})!"));
                    return;
                }
            }

            caixa.Lancamento = lancamento;
            BeginTransaction();
            try
            {
                // The safe's id serves as the destination CaixaAberturaId of the closing transfer.
                var cofre = _repository.CofrePorEmpresaId(LoginCache.Empresa.Id);
                // Only Dinheiro values count as cash to move. Card, term and bank values are not
                // transferred.
                var valorCaixa = _financeiroRepository.ValoresEmCaixa(caixa.CaixaAberturaId).Where(x => x.ValorEspecie == EEspecieValor.Dinheiro).Sum(x => x.ValorOriginal);
                var cheques = _financeiroRepository.ChequesPendentesPorCaixaAberturaId(caixa.CaixaAberturaId);

                if (novoCaixaAbertura != null)
                {
                    _repository.Abertura(novoCaixaAbertura);
                    // The change is taken out of the cash first, so only the remainder reaches the
                    // safe. If the change is larger than the cash, valorCaixa turns negative and
                    // the test below still posts it.
                    valorCaixa = valorCaixa - message.NovoCaixaAbertura.SaldoAbertura;

                    if (message.NovoCaixaAbertura.SaldoAbertura > 0)
                        TransferirValores(lancamento.Id, LoginCache.Empresa.Id, message.DataFechamento, caixa.CaixaAberturaId, novoCaixaAbertura.Id, Valores.Entities.ContaGrupo.ContaGrupoFatory.SangriaId(), Valores.Entities.ContaGrupo.ContaGrupoFatory.SuprimentoId(), "TROCO PARA O PROXIMO CAIXA", message.NovoCaixaAbertura.SaldoAbertura, new List<FinanceiroValorCheque>());
                }

                // A transfer to the safe is written when cash remains or any cheque is pending, so
                // cheques alone still move even when the cash is zero.
                if (valorCaixa != 0 || cheques.Any())
                    TransferirValores(lancamento.Id, LoginCache.Empresa.Id, message.DataFechamento, caixa.CaixaAberturaId, cofre.Id, Valores.Entities.ContaGrupo.ContaGrupoFatory.SangriaId(), Valores.Entities.ContaGrupo.ContaGrupoFatory.SuprimentoId(), "VALOR DE FECHAMENTO DE CAIXA", valorCaixa, cheques);

                // The closing is saved after its transfers, inside the same transaction.
                _repository.Fechamento(caixa);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível fechar o caixa!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                    Rollback();
            }
        }

        /// <summary>
        /// Writes a transfer as two Financeiro records under one Lancamento. The origin gets
        /// negative lines on the debit group, and the destination gets equal positive lines on the
        /// credit group, with separate lines for cash and for cheques. Example: valor 400 and
        /// cheques of 50 and 30 give the origin -400 Dinheiro and -80 Cheque, and the destination
        /// +400 and +80. Both records are inserted even when both amounts are zero.
        /// </summary>
        private void TransferirValores(Guid lancamentoId, byte empresaId, DateTime dataOperacao, Guid origemCaixaAberturaId, Guid destinoCaixaAberturaId, Guid debitoContaGrupoId, Guid creditoContaGrupoId, string historico, decimal valor, List<FinanceiroValorCheque> cheques)
        {
            // valor covers cash only, and the cheque amount comes from the cheques themselves. An
            // empty list sums to 0, which skips the cheque block.
            var valorCheques = cheques.Sum(x => x.FinanceiroValor.Valor);
            var valorDinheiro = valor;
            var origem = new Valores.Entities.Financeiro(Guid.NewGuid(), empresaId, lancamentoId,
                Guid.Empty, dataOperacao, historico, ETipoConta.Caixa, "", false);
            var destino = new Valores.Entities.Financeiro(Guid.NewGuid(), empresaId, lancamentoId,
                Guid.Empty, dataOperacao, historico, ETipoConta.Caixa, "", false);

            if (valorDinheiro != 0)
            {
                destino.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), destino.Id, 1, creditoContaGrupoId, dataOperacao, "", valorDinheiro, 0, EEspecieConta.Caixa, EEspecieValor.Dinheiro));
                origem.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), origem.Id, 1, debitoContaGrupoId, dataOperacao, "", -valorDinheiro, 0, EEspecieConta.Caixa, EEspecieValor.Dinheiro));
            }

            if (valorCheques != 0)
            {
                foreach (var cheque in cheques)
                {
                    // Each cheque gets a transfer record tied to the Lancamento and is moved to
                    // the destination opening. The reversal reads these records to send the
                    // cheques back.
                    _financeiroRepository.InserirTransferenciaCheque(new Valores.Entities.FinanceiroValorChequeTransferencia(Guid.NewGuid(), destino.LancamentoId, cheque.FinanceiroValorId));
                    cheque.AtualizarCaixaAberturaId(destinoCaixaAberturaId);
                    _financeiroRepository.AtualizarFinanceiroValorCheque(cheque);
                }

                destino.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), destino.Id, 1, creditoContaGrupoId, dataOperacao, "", valorCheques, 0, EEspecieConta.Caixa, EEspecieValor.Cheque));
                origem.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), origem.Id, 1, debitoContaGrupoId, dataOperacao, "", -valorCheques, 0, EEspecieConta.Caixa, EEspecieValor.Cheque));
            }

            destino.CaixaFinanceiro = new CaixaFinanceiro(destinoCaixaAberturaId, destino.Id);
            origem.CaixaFinanceiro = new CaixaFinanceiro(origemCaixaAberturaId, origem.Id);
            _financeiroRepository.Inserir(origem);
            _financeiroRepository.Inserir(destino);
        }

        /// <summary>
        /// Reverses a closing. It deletes every Financeiro written under the closing's lancamento,
        /// on both sides and including the change to the next opening. It then returns the
        /// transferred cheques to this opening and removes the closing and the next opening.
        /// </summary>
        public void Handle(EstornarCaixaFechamentoCommand message)
        {
            try
            {
                // The closing is looked up by the opening's id, so CaixaAberturaId identifies both
                // the session and its closing.
                var fechamento = _repository.RetornarFechamentoPorId(message.CaixaAberturaId);
                var financeiros = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(fechamento.LancamentoId);
                var chequeTransferencias = _financeiroRepository.ChequesTransferidosPorLancamentoId(fechamento.LancamentoId);

                foreach (var financeiro in financeiros)
                {
                    // The check fires for a destination session, such as the next opening, once
                    // that session has its own closing. The deletion that follows still runs.
                    if (financeiro.CaixaFinanceiro.CaixaAberturaId != message.CaixaAberturaId && _repository.RetornarFechamentoPorId(financeiro.CaixaFinanceiro.CaixaAberturaId) != null)
                        _bus.RaiseEvent(new DomainNotification("Caixa", "O caixa de destino está fechado!"));

                    _financeiroRepository.Eliminar(financeiro);
                }

                foreach (var transferencia in chequeTransferencias)
                {
                    transferencia.FinanceiroValorCheque.AtualizarCaixaAberturaId(message.CaixaAberturaId);
                    _financeiroRepository.AtualizarFinanceiroValorCheque(transferencia.FinanceiroValorCheque);
                }

                _repository.EstornarFechamento(fechamento);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível estornar o fechamento do caixa!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                    Rollback();
            }
        }

        /// <summary>
        /// Rebuilds the withdrawals of every closed session of a company. Under each closing's
        /// Lancamento it deletes all value lines except those of the change transfer. It then
        /// writes the session debit and the safe credit again from the current cash and cheque
        /// totals. A single transaction covers every session and is committed once at the end.
        /// </summary>
        public void Handle(CorrigirRetiradaFechamentoCaixaCommand message)
        {
            BeginTransaction();
            // Each result is an opening with its CaixaFechamento attached, and its Id is the
            // opening id passed to the queries below.
            var caixas = _repository.ProcurarCaixaFechado(new CaixaProcuraFiltroCommand(message.EmpresaId, null, null, null));
            var cofre = _repository.CofrePorEmpresaId(message.EmpresaId);
            foreach (var caixa in caixas)
            {
                var transferencias = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(caixa.CaixaFechamento.LancamentoId);

                foreach (var transferencia in transferencias)
                {
                    // Only value lines are removed, and the Financeiro headers stay so that origem
                    // and destino below can receive new lines. Troco lines are kept, so the change
                    // handed to the next opening is not rebuilt.
                    if (transferencia.Historico != "TROCO PARA O PROXIMO CAIXA")
                    {
                        foreach (var valor in transferencia.FinanceiroValores)
                            _financeiroRepository.EliminarFinanceiroValor(valor);
                    }
                }

                // Flushes the deletions before the totals below are read back from the
                // repositories.
                SaveChanges();

                // Each remaining record outside the safe is an origin of this closing. Its
                // destination is the record of the same Lancamento whose opening is the safe.
                foreach (var origem in transferencias.Where(x => x.CaixaFinanceiro.CaixaAberturaId != cofre.Id))
                {
                    if (origem.Historico != "TROCO PARA O PROXIMO CAIXA")
                    {
                        // Cash is read again after the deletions, so the old withdrawal no longer
                        // reduces it.
                        var valorCaixa = _financeiroRepository.ValoresEmCaixa(caixa.Id).Where(x => x.ValorEspecie == EEspecieValor.Dinheiro).Sum(x => x.ValorOriginal);
                        var cheques = _financeiroRepository.ChequesPendentesPorCaixaAberturaId(caixa.Id);
                        // Cheques this closing already moved to the safe count as well; they keep
                        // their place and their transfer record.
                        var valorCheques = cheques.Sum(x => x.FinanceiroValor.Valor)
                            + _financeiroRepository.ChequesTransferidosPorLancamentoId(caixa.CaixaFechamento.LancamentoId).Sum(x => _financeiroRepository.ObterFinanceiroValorChequePorId(x.FinanceiroValorChequeId).FinanceiroValor.Valor);

                        if (valorCaixa != 0)
                            _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), origem.Id, 1, Valores.Entities.ContaGrupo.ContaGrupoFatory.SangriaId(), caixa.CaixaFechamento.DataFechamento, "", -valorCaixa, 0, EEspecieConta.Caixa, EEspecieValor.Dinheiro));

                        if (valorCheques != 0)
                            _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), origem.Id, 1, Valores.Entities.ContaGrupo.ContaGrupoFatory.SangriaId(), caixa.CaixaFechamento.DataFechamento, "", -valorCheques, 0, EEspecieConta.Caixa, EEspecieValor.Cheque));

                        var destino = transferencias.FirstOrDefault(x => x.LancamentoId == origem.LancamentoId && x.CaixaFinanceiro.CaixaAberturaId == cofre.Id);

                        if (valorCaixa != 0)
                            _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), destino.Id, 1, Valores.Entities.ContaGrupo.ContaGrupoFatory.SuprimentoId(), caixa.CaixaFechamento.DataFechamento, "", valorCaixa, 0, EEspecieConta.Caixa, EEspecieValor.Dinheiro));

                        if (valorCheques != 0)
                        {
                            // Only cheques still pending are moved and get new transfer records.
                            // Cheques already transferred count toward the credit amount but keep
                            // their existing records.
                            foreach (var cheque in cheques)
                            {
                                cheque.AtualizarCaixaAberturaId(destino.CaixaFinanceiro.CaixaAberturaId);
                                _financeiroRepository.AtualizarFinanceiroValorCheque(cheque);
                                _financeiroRepository.InserirTransferenciaCheque(new Valores.Entities.FinanceiroValorChequeTransferencia(Guid.NewGuid(), destino.LancamentoId, cheque.FinanceiroValorId));
                            }

                            _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), destino.Id, 1, Valores.Entities.ContaGrupo.ContaGrupoFatory.SuprimentoId(), caixa.CaixaFechamento.DataFechamento, "", valorCheques, 0, EEspecieConta.Caixa, EEspecieValor.Cheque));
                        }
                    }
                }
            }
            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Changes the employee and opening date of a session. An unknown id raises a notification
        /// and returns before Commit.
        /// </summary>
        public void Handle(AtualizarCaixaAberturaCommand message)
        {
            var caixaAbertura = _repository.RetornarCaixaAberturaPorId(message.CaixaAberturaId);
            if (caixaAbertura == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Caixa não localizado!"));
                return;
            }
            caixaAbertura.AlterarFuncionarioId(message.FuncionarioId);
            caixaAbertura.AlterarDataAbertura(message.DataAbertura);
            _repository.AtualizarCaixaAbertura(caixaAbertura);
            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Creates a register for a company under the id given in the command, with its flag set to
        /// false.
        /// </summary>
        public void Handle(InserirCaixaCommand message)
        {
            var caixa = new Entities.Caixa(message.Id, message.EmpresaId, message.Descricao, false);
            try
            {
                _repository.Inserir(caixa);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível inserir o caixa!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                    Rollback();
            }
        }

        /// <summary>
        /// Looks up the register and changes only its description.
        /// </summary>
        public void Handle(AtualizarCaixaCommand message)
        {
            var caixa = _repository.RetornarCaixaPorId(message.Id);
            caixa.AlterarDescricao(message.Descricao);
            try
            {
                _repository.Atualizar(caixa);
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível atualizar o caixa!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                if (!Commit())
                    Rollback();
            }
        }
    }
}
