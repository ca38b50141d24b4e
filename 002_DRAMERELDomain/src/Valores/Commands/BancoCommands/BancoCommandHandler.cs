/*
 * Handles three banking commands against the financial repositories. Each handler builds or
 * changes entities, then calls Commit once, and calls Rollback when Commit returns false. A cash
 * deposit or withdrawal creates one Lancamento with two Financeiro records, a cash side and a bank
 * side, whose values carry opposite signs. It also settles the cheques it moves. A status change
 * rewrites the status of each listed bank value. A card settlement checks each due item against
 * its stored balance, records fluxo entries, clears the balance, and books one bank receipt per
 * acquirer and card type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Include.Core.Enums;
using Include.Core.Helper;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Commands.Caixa;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    public class BancoCommandHandler : CommandHandler,
        IHandler<DepositoSaqueBancarioCommand>,
        IHandler<AtualizarStatusValorBancarioCommand>,
        IHandler<BaixaCartaoCommand>
    {
        ILancamentoRepository _lancamentoRepository;
        IBancoRepository _bancoRepository;
        IFinanceiroRepository _financeiroRepository;
        IBus _bus;
        IAdquirenteRepository _adquirenteRepository;
        Domain.Cadastros.Repositories.IFornecedorRepository _fornecedorRepository;

        public BancoCommandHandler(ILancamentoRepository lancamentoRepository, Domain.Cadastros.Repositories.IFornecedorRepository fornecedorRepository, IAdquirenteRepository adquirenteRepository, IBancoRepository bancoRepository, IFinanceiroRepository financeiroRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _lancamentoRepository = lancamentoRepository;
            _bancoRepository = bancoRepository;
            _financeiroRepository = financeiroRepository;
            _adquirenteRepository = adquirenteRepository;
            _fornecedorRepository = fornecedorRepository;
            _bus = bus;
        }

        /// <summary>
        /// Works in three stages. It validates, then builds the cash and bank Financeiro pair with
        /// their values, then inserts the Lancamento and settles each accepted cheque before
        /// committing. Validation problems are raised as notifications on the bus, and the missing
        /// ids are the only case that returns early.
        /// </summary>
        public void Handle(DepositoSaqueBancarioCommand message)
        {
            // validações
            if (!message.CaixaAberturaId.HasValue)
                _bus.RaiseEvent(new DomainNotification("CaixaAberturaId", "Informe o caixa para o débito!"));
            if (!message.ContaBancoId.HasValue)
                _bus.RaiseEvent(new DomainNotification("ContaBancoId", "Informe a conta bancária para o crédito!"));
            // A notification does not stop the method, so a missing CaixaAberturaId or
            // ContaBancoId ends it here, before the .Value calls below.
            if (!message.CaixaAberturaId.HasValue || !message.ContaBancoId.HasValue)
                return;
            // With zero cash and an empty cheque list there is nothing to book. The notification
            // is raised, but execution continues.
            if (message.TotalDinheiro == 0 && !message.Cheques.Any())
                _bus.RaiseEvent(new DomainNotification("TotalDinheiro", "Informe o valor para o depósito!"));

            // Lancamento
            var lancamento = new Domain.Global.Entities.Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
            
            // Lançamento Origem - Caixa
            var financeiroCaixa = new Valores.Entities.Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, Guid.Empty, lancamento.DataLancamento, string.IsNullOrEmpty(message.Observacao) ? (message.Saque ? "SAQUE" : "DEPÓSITO") : message.Observacao, ETipoConta.Caixa, "", false);

            // Lançamento Destino - Banco
            var financeiroBanco = new Valores.Entities.Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, Guid.Empty, lancamento.DataLancamento, string.IsNullOrEmpty(message.Observacao) ? (message.Saque ? "SAQUE" : "DEPÓSITO") : message.Observacao, ETipoConta.Caixa, "", false);

            // Lança os cheques
            List<FinanceiroValorCheque> financeiroValorCheques = new List<FinanceiroValorCheque>();

            // Lançamento: Dinheiro
            if (message.TotalDinheiro > 0)
            {
                // Saque flips the sign so one formula serves both directions. A deposit of 100
                // gives the cash value -100 and the bank value +100. A withdrawal of 100 gives
                // valor -100, so cash +100 and bank -100.
                var valor = message.Saque ? message.TotalDinheiro * -1 : message.TotalDinheiro;

                financeiroCaixa.AdicionarValor(new Valores.Entities.FinanceiroValor(Guid.NewGuid(), financeiroCaixa.Id, (byte)EFormaPagamento.AVista, Valores.Entities.ContaGrupo.ContaGrupoFatory.DepositoId(), DateTime.Today, "", -valor, 0, EEspecieConta.Caixa, EEspecieValor.Dinheiro));
                var financeiroValorBanco = new Valores.Entities.FinanceiroValor(Guid.NewGuid(), financeiroBanco.Id, (byte)EFormaPagamento.AVista, Valores.Entities.ContaGrupo.ContaGrupoFatory.DepositoId(), DateTime.Today, "", valor, 0, EEspecieConta.Banco, EEspecieValor.Dinheiro);
                // Only the bank-side value gets a FinanceiroValorBanco. It is linked to
                // ContaBancoId with status SemConciliacao.
                financeiroValorBanco.FinanceiroValorBanco = new Entities.FinanceiroValorBanco(financeiroValorBanco.Id, message.ContaBancoId.Value, EStatusBancario.SemConciliacao, "");

                financeiroBanco.AdicionarValor(financeiroValorBanco);
            }

            // Lançamento: Cheque
            if (message.Cheques.Any())
            {
                // All cheques leave the cash register as one negative value, summed from the
                // command's own Valor fields. The bank side gets one value per accepted cheque
                // later, using the stored cheque's number and value.
                financeiroCaixa.AdicionarValor(new Valores.Entities.FinanceiroValor(Guid.NewGuid(), financeiroCaixa.Id, (byte)EFormaPagamento.AVista, Valores.Entities.ContaGrupo.ContaGrupoFatory.DepositoId(), DateTime.Today, "", -message.Cheques.Sum(x => x.Valor), 0, EEspecieConta.Caixa, EEspecieValor.Cheque));

                foreach (var chequesMovimento in message.Cheques)
                {
                    // Each cheque is reloaded by id and accepted only while its status is Empresa.
                    // A cheque in any other status raises a notification and stays out of the list
                    // settled below.
                    var cheques = _financeiroRepository.ObterFinanceiroValorChequePorId(chequesMovimento.FinanceiroValorChequeId);
                    
                    if (cheques.Status != EStatusCheque.Empresa)
                        _bus.RaiseEvent(new DomainNotification("Erro", $"O cheque nº {cheques.Numero} do banco {cheques.Banco} não está disponível para o pagamento, verifique se ele não foi utilizado em outra baixa."));
                    else
                        financeiroValorCheques.Add(cheques);
                }
            }

            // Lançamento Caixa
            financeiroCaixa.CaixaFinanceiro = new CaixaFinanceiro(message.CaixaAberturaId.Value, financeiroCaixa.Id);
            // Both records are attached before Inserir. The per-cheque bank values are added after
            // this call, directly to financeiroBanco.FinanceiroValores rather than through
            // AdicionarValor.
            lancamento.Financeiros = new List<Financeiro>();
            lancamento.Financeiros.Add(financeiroCaixa);
            lancamento.Financeiros.Add(financeiroBanco);
            _lancamentoRepository.Inserir(lancamento);

            // Cheques pré-baixa
            foreach (FinanceiroValorCheque item in financeiroValorCheques)
            {
                // Lanca valor no caixaFinanceiro
                financeiroBanco.FinanceiroValores.Add(new Valores.Entities.FinanceiroValor(Guid.NewGuid(), financeiroBanco.Id, (byte)EFormaPagamento.AVista, Valores.Entities.ContaGrupo.ContaGrupoFatory.DepositoId(), DateTime.Today, item.FinanceiroValor.Numero, item.FinanceiroValor.Valor, 0, EEspecieConta.Banco, EEspecieValor.Cheque));

                // Baixar is given this Lancamento's id. The changed cheque is then written back
                // with AtualizarFinanceiroValorCheque.
                item.Baixar(lancamento.Id);

                _financeiroRepository.AtualizarFinanceiroValorCheque(item);

            }

            // Commit is called once for every change above, with Rollback when it returns false.
            if (!Commit())
                Rollback();

        }


        /// <summary>
        /// Loads, changes and updates each bank value in list order, then commits once.
        /// </summary>
        public void Handle(AtualizarStatusValorBancarioCommand message)
        {
            foreach (var id in message.FinanceiroValorBancoIds)
            {
                var valorBanco = _bancoRepository.RecuperarPorId(id);
                valorBanco.AlterarStatus(message.Status);
                _bancoRepository.Atualizar(valorBanco);
            }

            if (!Commit())
                Rollback();
        }

        public void Handle(BaixaCartaoCommand message)
        {           
            // One Lancamento is shared by every fluxo entry and every receipt Financeiro created
            // for this settlement.
            var lancamento = new Domain.Global.Entities.Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            foreach (var financeiroValor in message.Vencimentos)
            {
                var financeiroValorOriginal = _financeiroRepository.RetornarFinanceiroValorPorId(financeiroValor.FinanceiroValorId);

                // A stored Saldo that differs from the command's Valor is reported as a change by
                // another transaction. That item gets no fluxo entries and its balance is left as
                // is.
                if (financeiroValorOriginal.Saldo != financeiroValor.Valor)
                    _bus.RaiseEvent(new DomainNotification("Erro", $"O registro com vencimento {financeiroValorOriginal.DataVencimento.ToString("dd/MM/yyyy")} e valor {financeiroValorOriginal.Valor.ToString("n2")} está já foi alterado por outra transação. Verifique e tente novamente realizar a baixa"));
                else
                {
                    // The net amount goes to VendasCartao and the commission to TarifaCartao. With
                    // Valor 100 and ValorComissao 3, entries of 97 and 3 are inserted. With
                    // commission 0, only one entry of 100 is inserted.
                    _financeiroRepository.InserFluxo(new FinanceiroValorFluxo(Guid.NewGuid(), lancamento.Id, financeiroValorOriginal.Id , Entities.ContaGrupo.ContaGrupoFatory.VendasCartaoId(), financeiroValor.Valor - financeiroValor.ValorComissao));
                    
                    if (financeiroValor.ValorComissao > 0)
                        _financeiroRepository.InserFluxo(new FinanceiroValorFluxo(Guid.NewGuid(), lancamento.Id, financeiroValorOriginal.Id, Entities.ContaGrupo.ContaGrupoFatory.TarifaCartaoId(), financeiroValor.ValorComissao));
                    
                    // The balance is cleared and the record saved only after its fluxo entries are
                    // inserted.
                    financeiroValorOriginal.ZerarSaldo();

                    _financeiroRepository.AtualizarFinanceiroValor(financeiroValorOriginal);
                }
            }

            // Items are grouped by acquirer and card type, summing Valor and ValorComissao. For
            // example, two credit items from one acquirer, 100 and 50 with commissions 3 and 1,
            // give one receipt of 150 - 4 = 146.
            foreach (var f in message.Vencimentos.GroupBy(x => new { x.AdquirenteId, x.TipoCartao }).Select(x => new { x.Key.AdquirenteId, x.Key.TipoCartao, Valor = x.Sum(f => f.Valor), ValorComissao = x.Sum(f => f.ValorComissao) }).ToList())
            {
                var tipoCartao = "";
                // The card type becomes the label appended to the history text. Any value other
                // than Credito, Debito or Parcelado falls to PRÉDATADO.
                switch (f.TipoCartao)
                {
                    case ETipoCartao.Credito:
                        tipoCartao = "CRÉDITO";
                        break;
                    case ETipoCartao.Debito:
                        tipoCartao = "DÉBITO";
                        break;
                    case ETipoCartao.Parcelado:
                        tipoCartao = "PARCELADO";
                        break;
                    default:
                        tipoCartao = "PRÉDATADO";
                        break;
                }

                // The acquirer's FornecedorId leads to the supplier, whose PessoaId becomes the
                // person on the receipt.
                var adquirente = _adquirenteRepository.RecuperarPorId(f.AdquirenteId);
                var fornecedor = _fornecedorRepository.RecuperarPorId(adquirente.FornecedorId);
                
                var financeiro = new Entities.Financeiro(Guid.NewGuid(), lancamento.EmpresaId, lancamento.Id, fornecedor.PessoaId, lancamento.DataLancamento, "REC. VENDAS EM CARTÃO " + tipoCartao, ETipoConta.Receita, "", false);
                // The receipt is dated with DataExtrato, not today, and is posted at the net
                // value. Its bank link uses BancoContaId with status ConciliacaoManual.
                var financeiroValorBanco = new Valores.Entities.FinanceiroValor(Guid.NewGuid(), financeiro.Id, (byte)EFormaPagamento.AVista, Valores.Entities.ContaGrupo.ContaGrupoFatory.VendasCartaoId(), message.DataExtrato, "",f.Valor - f.ValorComissao, 0, EEspecieConta.Banco, EEspecieValor.Dinheiro);
                financeiroValorBanco.FinanceiroValorBanco = new FinanceiroValorBanco(financeiroValorBanco.Id, message.BancoContaId, EStatusBancario.ConciliacaoManual, "");
                financeiro.AdicionarValor(financeiroValorBanco);

                // Every group's receipt points to the shared Lancamento and is inserted on its own
                // through the financial repository.
                financeiro.Lancamento = lancamento;
                _financeiroRepository.Inserir(financeiro);
            }

            if (!Commit())
                Rollback();

        }
    }
}
