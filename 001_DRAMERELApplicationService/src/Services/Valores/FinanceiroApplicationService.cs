/*
 * Application service for financial entries that turns view models into domain commands and turns
 * repository results into view models. Reads go through the financial, client, sale and acquirer
 * repositories and are shaped with AutoMapper, some of them with extra lookups for each row.
 * Writes are built as commands and handed to the bus through SendCommand. Validation problems are
 * raised on the bus as DomainNotification events, and BaixarFinanceiro asks the notification
 * handler whether any exist before sending. Amounts follow a sign rule: operations of type "D" are
 * carried negative, and several reads show them as absolute values.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ContaReceber;
using DRAMEREL.ApplicationService.ViewModels.ControleConta;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.VencimentoCartao;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Commands.BancoCommands;
using DRAMEREL.Domain.Valores.Entities;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Domain.VencimentoCartao.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Valores
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, which the constructor assigns
    /// once; every method either reads through a repository or sends a command on the bus.
    /// </summary>
    public class FinanceiroApplicationService : IFinanceiroApplicationService
    {
        private IFinanceiroRepository _repository;
        private IMapper _mapper;
        private IBus _bus;
        private IClienteRepository _clienteRepository;
        private IVendaRepository _vendaRepository;
        /// <summary>
        /// Only BaixarFinanceiro reads this handler, to stop its command from being sent once
        /// validation notifications exist.
        /// </summary>
        private IDomainNotificationHandler<DomainNotification> _notifications;
        /// <summary>
        /// Used to attach acquirer data to card payments in RecebimentoCliente and to load
        /// commission plans in CalcularComissaoVencimentosCartao.
        /// </summary>
        private IAdquirenteRepository _adquirenteRepository;

        public FinanceiroApplicationService(IAdquirenteRepository adquirenteRepository, IVendaRepository vendaRepository,
            IClienteRepository clienteRepository, IFinanceiroRepository repository, IMapper mapper, IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications)
        {
            _vendaRepository = vendaRepository;
            _clienteRepository = clienteRepository;
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _adquirenteRepository = adquirenteRepository;
            _notifications = notifications;
        }

        /// <summary>
        /// Sends the flag as given, with no check here on whether the value exists.
        /// </summary>
        public void AtualizarDuplicataEntregue(Guid financeiroValorId, bool duplicataEntregue)
        {
            _bus.SendCommand(new AtualizarDuplicataEntregueCommand(financeiroValorId, duplicataEntregue));
        }

        /// <summary>
        /// Returns agenda rows with Valor made positive and ValorBaixa filled from the fluxes of
        /// each row's financial value.
        /// </summary>
        public List<AgendaConsultaViewModel> ConsultarAgendaContas(AgendaContaFiltroViewModel filtro)
        {
            // The three final-date bounds are reassigned on the caller's filter through DataFinal
            // before it is mapped to the repository command.
            filtro.DataVencimentoFinal = filtro.DataVencimentoFinal.DataFinal();
            filtro.DataLancamentoFinal = filtro.DataLancamentoFinal.DataFinal();
            filtro.DataBaixaFinal = filtro.DataBaixaFinal.DataFinal();

            var agenda = _mapper.Map<List<AgendaConsultaViewModel>>(_repository.AgendaContas(_mapper.Map<AgendaContaFiltroCommand>(filtro)));

            foreach (var item in agenda)
            {
                // Debit entries are sent negative by the manual-entry methods further down, so the
                // absolute value shows -150 as 150.
                item.Valor = Math.Abs(item.Valor);
                // Runs one repository query per agenda row, so the number of calls grows with the
                // size of the result; a value with no fluxes sums to 0.
                item.ValorBaixa = _repository.RecuperarFluxosPorFinanceiroValorId(item.FinanceiroValorId)
                    .Sum(x => x.Valor);
            }

            return agenda;
        }

        /// <summary>
        /// Applies the same final-date adjustment as ConsultarAgendaContas but returns the mapped
        /// rows without further processing.
        /// </summary>
        public List<PagamentoContaEspecieViewModel> ConsultarPagamentoEspecieAgendaContas(AgendaContaFiltroViewModel filtro)
        {
            filtro.DataVencimentoFinal = filtro.DataVencimentoFinal.DataFinal();
            filtro.DataLancamentoFinal = filtro.DataLancamentoFinal.DataFinal();
            filtro.DataBaixaFinal = filtro.DataBaixaFinal.DataFinal();

            return _mapper.Map<List<PagamentoContaEspecieViewModel>>(_repository.AgendaPagamentosContaEspecie(_mapper.Map<AgendaContaFiltroCommand>(filtro)));
        }

        /// <summary>
        /// Builds and sends the receipt command for a client's due dates, after enforcing the
        /// payment rule and enriching card payments.
        /// </summary>
        public void RecebimentoCliente(RecebimentoClienteViewModel recebimento)
        {
            // A zero total with no payments gets a single zero cash payment so the command still
            // carries a payment. A total of 50 with no payments raises a notification and returns
            // without sending. When payments exist, neither branch runs.
            if (recebimento.TotalReceber == 0 && !recebimento.Pagamentos.Any())
            {
                recebimento.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Dinheiro) { Valor = 0 });
            }
            else if (!recebimento.Pagamentos.Any())
            {
                _bus.RaiseEvent(new DomainNotification("Pagamento", "Não foi informado o pagamento."));
                return;
            }

            // Each due date is copied as received, with its balance, fine, interest, discount and
            // corrected total; nothing is recalculated here.
            var command = new RecebimentoClienteCommand(recebimento.LancamentoId, recebimento.PessoaId);

            foreach (var fn in recebimento.Vencimentos)
            {
                command.Vencimentos.Add(new ContaClienteVencimentoCommand(fn.FinanceiroValorId, fn.Saldo, fn.Multa, fn.Juros, fn.TotalDesconto, fn.TotalCorrigido));
            }

            var cartoes = recebimento.Pagamentos.Where(x => x.TipoPagamento == ETipoPagamento.CartaoPos || x.TipoPagamento == ETipoPagamento.CartaoTef);
            if (cartoes != null)
            {
                foreach (var cartao in cartoes)
                {
                    // Card payments, whether POS or TEF, get their Adquirente looked up by
                    // AdquirenteMeioId. This runs before the conversion below, so the converted
                    // payments are built from the enriched view models.
                    cartao.Cartao.Adquirente = _mapper.Map<AdquirenteViewModel>(_adquirenteRepository.RecuperarAdquirentePorMeioId(cartao.Cartao.AdquirenteMeioId));
                }
            }

            // The factory converts the whole payment list, including any zero cash payment added
            // above, into financial value commands.
            command.AdicionarFinanceiroValor(FinanceiroFactory.PagamentoViewModelToFinanceiroValorCommand(recebimento.Pagamentos));
            _bus.SendCommand(command);
        }

        public List<HistoricoValoresDoClienteViewModel> HistoricoValoresDoCliente(Guid clienteId)
        {
            return _mapper.Map<List<HistoricoValoresDoClienteViewModel>>(_repository.HistoricoValoresDoCliente(clienteId));
        }

        /// <summary>
        /// Builds one pending row per open value of the client, with the interest rate, receipt and
        /// invoice numbers, and optionally the sale's products.
        /// </summary>
        public List<FinanceiroPendenteViewCommand> ValoresPendentesDoCliente(Guid clienteId, bool retornaProdutos)
        {
            var lista = new List<FinanceiroPendenteViewCommand>();
            List<CaixaValorObterCommand> financeiros = _repository.ValoresPendentesDoCliente(clienteId);
            // The client is loaded once and read for every row, so it has to resolve whenever the
            // client has pending values.
            Cliente pessoa = _clienteRepository.RecuperarPorId(clienteId);
            int? numeroCupom, numeroNota;

            foreach (var item in financeiros)
            {
                // The counters are reset for every row, but they are only written to the row
                // inside the sale branch, so rows without a sale keep the default NumeroCupom and
                // NumeroNota of a new object.
                numeroCupom = 0;
                numeroNota = 0;

                var financeiroPendenteViewCommand = new FinanceiroPendenteViewCommand()
                {
                    FinanceiroId = item.FinanceiroId,
                    NumeroDuplicata = item.NumeroDuplicata,
                    DataLancamento = item.DataLancamento,
                    DataJuro = item.DataJuro.Value,
                    Numero = item.Numero,
                    DataVencimento = item.DataVencimento,
                    FinanceiroValorId = item.FinanceiroValorId,
                    FuncionarioId = item.FuncionarioId,
                    FuncionarioNome = item.FuncionarioNome,
                    LancamentoId = item.LancamentoId,
                    Saldo = item.Saldo,
                    Valor = item.ValorOriginal,
                    ValorRecebido = item.ValorRecebido,
                    Marca = false,
                    TaxaJuros = LoginCache.Empresa.JurosDemora,
                    Observacao = item.Observacao,
                    VendaId = item.VendaId
                };

                // The company-wide late interest rate from LoginCache is overridden with 0 for
                // clients flagged NaoCobrarJuros.
                if (pessoa.NaoCobrarJuros)
                {
                    financeiroPendenteViewCommand.TaxaJuros = 0m;
                }

                if (item.VendaId != null)
                {
                    numeroCupom = _repository.NumeroCupomPorVendaId(item.VendaId.Value);
                    numeroNota = _repository.NumeroNotaPorVendaId(item.VendaId.Value);

                    // A lookup that returns 0 is stored as null, so "no number" reaches the view
                    // as an empty value instead of 0.
                    if (numeroCupom == 0) numeroCupom = null;
                    if (numeroNota == 0) numeroNota = null;

                    financeiroPendenteViewCommand.NumeroCupom = numeroCupom;
                    financeiroPendenteViewCommand.NumeroNota = numeroNota;

                    if (retornaProdutos)
                    {
                        List<VendaItemViewModel> itens = new List<VendaItemViewModel>();
                        // The cast cannot fail because the enclosing branch already checked
                        // VendaId.
                        var itensDaVenda = _vendaRepository.ItensVendaPorId((Guid)financeiroPendenteViewCommand.VendaId);

                        foreach (var v in itensDaVenda)
                        {
                            // Items are rebuilt from the sale with fixed filler values: the same
                            // Preco in all three price positions, an Isento tax code, false flags
                            // and empty strings. Only the listed item fields and
                            // FatorEstoqueUnitario carry real data.
                            itens.Add(new VendaItemViewModel(v.ProdutoId, (Guid)financeiroPendenteViewCommand.VendaId, null, v.CodigoBarra, v.Sku, v.NomeProduto, v.Quantidade, v.Preco, v.Preco, v.Preco, v.TotalDesconto, Domain.ControleFiscal.Enums.EFiscalTributo.Isento, "", 0, v.PrecoCusto, v.CodigoAnp, v.BalancaIntegracao, false, false, false, "", v.Ncm, v.CodigoProduto) { FatorEstoqueUnitario = v.FatorEstoqueUnitario });
                        }
                        financeiroPendenteViewCommand.Produtos = itens;
                    }
                }

                lista.Add(financeiroPendenteViewCommand);
            }
            return lista;
        }

        /// <summary>
        /// Loads a manual client entry for editing. The financial value leads to its parent
        /// Financeiro's PessoaId, and from there to the Cliente, whose Id (not the person id) is
        /// returned.
        /// </summary>
        public ContaClientePendenteIncluirViewModel ObterLancamentoManualContaCliente(Guid financeiroValorId)
        {
            var financeiro = _repository.RetornarFinanceiroValorPorId(financeiroValorId);
            var pessoa = _clienteRepository.RecuperarPorPessoaId(financeiro.Financeiro.PessoaId);
            // Historico is returned as Observacao. NumeroDuplicata is not filled, although
            // IncluirLancamentoManualContaCliente sends it.
            return new ContaClientePendenteIncluirViewModel()
            {
                ClienteId = pessoa.Id,
                DataVencimento = financeiro.DataVencimento,
                Observacao = financeiro.Financeiro.Historico,
                Valor = financeiro.Valor
            };
        }

        public void IncluirLancamentoManualContaCliente(ContaClientePendenteIncluirViewModel conta)
        {
            _bus.SendCommand(new IncluirLancamentoManualContaClienteCommand(conta.ClienteId, conta.DataVencimento,
                conta.Valor, conta.Observacao, conta.NumeroDuplicata));
        }

        public void Eliminar(Guid lancamentoId)
        {
            _bus.SendCommand(new EliminarFinanceiroCommand(lancamentoId));
        }

        public List<VencimentoCartaoViewModel> ConsultarVencimentoCartao(VencimentoCartaoFiltroViewModel filtro)
        {
            return _mapper.Map<List<VencimentoCartaoViewModel>>(_repository.ConsultarVencimentoCartao(_mapper.Map<VencimentoCartaoFiltroViewCommand>(filtro)));
        }

        /// <summary>
        /// Sorting happens after mapping, by the view model's NomeBandeira.
        /// </summary>
        public List<CartaoBandeiraViewModel> CarregarBandeiras()
        {
            return _mapper.Map<List<CartaoBandeiraViewModel>>(_repository.CarregarBandeiras()).OrderBy(x => x.NomeBandeira).ToList();
        }

        /// <summary>
        /// Rebuilds a saved client receipt: the due dates it settled, with their discount, interest
        /// and fine, and the payments it recorded.
        /// </summary>
        public RecebimentoClienteViewModel VisualizarRecebimento(Guid lancamentoId)
        {
            #region Recuperando vencimentos e valores pendentes no lançamento

            List<FinanceiroPendenteViewCommand> financeiros = new List<FinanceiroPendenteViewCommand>();
            // Fluxes whose value belongs to this same lançamento are the receipt's own payments
            // and are dropped. What remains are the fluxes against the due dates that were paid.
            List<FinanceiroValorFluxo> fluxos = _repository.RecuperarFinanceiroValorFluxoPorLancamentoId(lancamentoId)
                .Where(x => x.FinanceiroValor.Financeiro.LancamentoId != lancamentoId).ToList();
            Financeiro financeiro;

            foreach (FinanceiroValorFluxo item in fluxos)
            {
                // Fluxes are grouped per FinanceiroValorId with a linear search; the first flux of
                // a value creates its row.
                var fn = financeiros.Where(x => x.FinanceiroValorId == item.FinanceiroValorId).FirstOrDefault();
                if (fn == null)
                {
                    fn = new FinanceiroPendenteViewCommand();

                    if (item.FinanceiroValor.Financeiro.Lancamento.Vendas.Count > 0)
                    {
                        // Only the first sale linked to the due date's lançamento is used as
                        // VendaId.
                        fn.VendaId = item.FinanceiroValor.Financeiro.Lancamento.Vendas.ToList()[0].Id;
                    }

                    fn.NumeroDuplicata = item.FinanceiroValor.FinanceiroValorDuplicata?.NumeroDuplicata;
                    fn.DataVencimento = item.FinanceiroValor.DataVencimento;
                    fn.DataLancamento = item.FinanceiroValor.Financeiro.Lancamento.DataLancamento;
                    // Interest is not recomputed for a saved receipt: the date is now and the rate
                    // is 0.
                    fn.DataJuro = DateTime.Now;
                    fn.FinanceiroId = item.FinanceiroValor.FinanceiroId;
                    fn.FinanceiroValorId = item.FinanceiroValor.Id;
                    fn.LancamentoId = item.FinanceiroValor.Financeiro.LancamentoId;
                    fn.Marca = true;
                    fn.Numero = item.FinanceiroValor.Numero;
                    fn.TaxaJuros = 0;
                    financeiros.Add(fn);
                }

                // Desconto and multa fluxes add to Saldo and juros fluxes subtract from it. Any
                // other flux is the principal: its value is negated into ValorRecebido, and Saldo
                // is assigned rather than added to. Adjustments therefore count only if they come
                // after the principal in list order. Example: principal -100 then juros 10 gives
                // ValorRecebido 100 and Saldo 90.
                if (item.ContaGrupoId == ContaGrupoFatory.DescontoId())
                {
                    fn.TotalDesconto = item.Valor;
                    fn.Saldo += item.Valor;
                }
                else if (item.ContaGrupoId == ContaGrupoFatory.JurosId())
                {
                    fn.Juros = item.Valor;
                    fn.Saldo -= item.Valor;
                }
                else if (item.ContaGrupoId == ContaGrupoFatory.MultaId())
                {
                    fn.Multa = item.Valor;
                    fn.Saldo += item.Valor;
                }
                else
                {
                    fn.Valor = item.FinanceiroValor.Valor;
                    fn.ValorRecebido = -(item.Valor);
                    fn.Saldo = fn.ValorRecebido;
                }
            }

            #endregion Recuperando vencimentos e valores pendentes no lançamento

            // Only the first Financeiro of the lançamento supplies the person, payments and date;
            // a lançamento without one makes the next line throw.
            financeiro = _repository.RecuperarFinanceirosPorLancamentoId(lancamentoId).FirstOrDefault();
            var commnad = new RecebimentoClienteViewModel(financeiro.PessoaId, financeiros);
            commnad.LancamentoId = lancamentoId;

            #region Recuperando os pagamentos

            FinanceiroValorCartao cartao;
            // Each stored value becomes a payment holding only its amount. Card values always show
            // as CartaoPos, and any species not listed in the switch is left out.
            foreach (FinanceiroValor pg in financeiro.FinanceiroValores)
            {
                switch (pg.ValorEspecie)
                {
                    case EEspecieValor.Cartao:
                        cartao = pg.FinanceiroValorCartoes.FirstOrDefault();
                        commnad.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.CartaoPos)
                        {
                            Valor = pg.Valor
                        });
                        break;

                    case EEspecieValor.Dinheiro:
                        commnad.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Dinheiro)
                        {
                            Valor = pg.Valor
                        });
                        break;

                    case EEspecieValor.Prazo:
                        commnad.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Prazo)
                        {
                            Valor = pg.Valor
                        });
                        break;

                    case EEspecieValor.Cheque:
                        commnad.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Cheque)
                        {
                            Valor = pg.Valor
                        });
                        break;

                    case EEspecieValor.Deposito:
                        commnad.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Deposito)
                        {
                            Valor = pg.Valor
                        });
                        break;
                }
            }

            #endregion Recuperando os pagamentos

            commnad.DataLancamento = financeiro.DataLancamento;
            // The same timestamp fills both the date and the time fields.
            commnad.HoraLancamento = financeiro.DataLancamento;

            return commnad;
        }

        public List<ProdutoVisualizaViewModel> RecuperarProdutosDaVenda(Guid vendaId)
        {
            return _mapper.Map<List<ProdutoVisualizaViewModel>>(_repository.RecuperarProdutosDaVenda(vendaId)).ToList();
        }

        public List<ProdutoVisualizaViewModel> RecuperarProdutosDaComanda(Guid comandaId)
        {
            return _mapper.Map<List<ProdutoVisualizaViewModel>>(_repository.RecuperarProdutosDaComanda(comandaId)).ToList();
        }

        /// <summary>
        /// Builds the settlement command from the selected due dates and the cash, cheque and bank
        /// payments, validates totals, and sends it only when no notifications exist.
        /// </summary>
        public void BaixarFinanceiro(BaixaFinanceiroViewModel baixaViewModel)
        {
            var baixa = new BaixarFinanceiroCommand(baixaViewModel.CaixaAberturaId, baixaViewModel.Observacao);
            Guid? contaGrupoId = null;

            foreach (var item in baixaViewModel.Vencimentos)
            {
                // All generated payments take the account group of the first due date; with no due
                // dates no payment is generated.
                if (contaGrupoId == null) contaGrupoId = item.ContaGrupoId;

                baixa.Vencimentos.Add(new BaixarFinanceiroVencimentoCommand(item.FinanceiroValorId, item.PessoaId, item.ContaGrupoId, item.Saldo, item.Desconto, item.Juros, item.ValorBaixa, item.TipoOperacao));
            }

            var pagamentos = new List<BaseFinanceiroValorCommand>();

            // The direction is decided after the due dates are added, from the command's total. A
            // negative total marks a debit, and every payment amount is then negated to match.
            bool debito = baixa.TotalBaixa < 0;

            // Cash is added only when nonzero and a due date supplied an account group. It uses
            // the single-installment text "1/1"; on a debit, 200 becomes -200.
            if (baixaViewModel.PagamentoDinheiro != 0 && contaGrupoId != null)
            {
                pagamentos.Add(new FinanceiroValorDinheiroCommand(Guid.NewGuid(), Guid.Empty,
                    (byte)EEspecieValor.Dinheiro, (Guid)contaGrupoId,
                    DateTime.Now, "1/1", debito ? (baixaViewModel.PagamentoDinheiro) * -1 : baixaViewModel.PagamentoDinheiro));
            }

            // Discounted cheques are only taken into account for debits, and each one's value is
            // negated.
            if (debito)
            {
                baixaViewModel.ChequesDescontados.ForEach(x =>
                {
                    baixa.PagamentoCheques.Add(new BaixaChequeCommand(x.FinanceiroValorChequeId, (x.Pagamento.Valor) * -1));
                });
            }

            baixaViewModel.LancamentosBancarios.ForEach(x =>
            {
                // Without an account group, every bank entry is skipped.
                if (contaGrupoId == null) return;
                pagamentos.Add(new FinanceiroValorBancarioCommand(Guid.NewGuid(), Guid.Empty,
                    (byte)1, x.BancoContaId, (Guid)contaGrupoId,
                    x.DataVencimento, x.Numero, debito ? (x.Valor * -1) : x.Valor));
            });

            if (pagamentos.Count > 0)
            {
                baixa.AdicionarFinanceiroValor(pagamentos);
            }

            // All three checks run even after one fails, so several messages can be raised in one
            // call.
            if (string.IsNullOrEmpty(baixa.Observacao))
            {
                _bus.RaiseEvent(new DomainNotification("Observacao", "Informe o que está sendo baixado!"));
            }

            if (baixa.TotalBaixa == 0)
            {
                _bus.RaiseEvent(new DomainNotification("Vencimentos", "Não foi informado o quanto deseja baixar!"));
            }

            // Compares the command's own totals. For example, a debit of -200 settled with 150 in
            // cash (sent as -150) raises this mismatch.
            if (baixa.TotalBaixa != baixa.TotalPagamentos)
            {
                _bus.RaiseEvent(new DomainNotification("Pagamentos", "O valor do pagamento difere do total da baixa!"));
            }

            if (_notifications.HasNotifications())
            {
                return;
            }

            _bus.SendCommand(baixa);
        }

        public void Transferir(TransferenciaViewModel transferencia)
        {
            _bus.SendCommand(_mapper.Map<TransferenciaCommand>(transferencia));
        }

        /// <summary>
        /// Returns receivable due dates. Debit values have their sign flipped, receipt and invoice
        /// numbers are looked up per sale, and negative balances are removed unless asked for.
        /// </summary>
        public List<VencimentoContaReceberViewModel> ConsultarVencimentoContaReceber(ContaReceberFiltroViewModel filtro)
        {
            filtro.DataLancamentoFinal = filtro.DataLancamentoFinal.DataFinal();
            filtro.DataVencimentoFinal = filtro.DataVencimentoFinal.DataFinal();

            // TipoOperacao "D" flips the sign, so a stored -80 is shown as 80; other rows keep
            // their value.
            var conta = _repository.ConsultarVencimentoContaReceber(_mapper.Map<Domain.Valores.Commands.ContaCliente.ContaReceberFiltroCommand>(filtro)).Select(x =>
            new VencimentoContaReceberViewModel()
            {
                ClienteId = x.ClienteId,
                DataLancamento = x.DataLancamento,
                DataVencimento = x.DataVencimento,
                FinanceiroId = x.FinanceiroId,
                FinanceiroValorId = x.FinanceiroValorId,
                FuncionarioId = x.FuncionarioId,
                FuncionarioNome = x.FuncionarioNome,
                LancamentoId = x.LancamentoId,
                Numero = x.Numero,
                NumeroNota = x.NumeroNota,
                NumeroDuplicata = x.NumeroDuplicata,
                Observacao = x.Observacao,
                PessoaDocumento = x.PessoaDocumento,
                PessoaNome = x.PessoaNome,
                PessoaTelefone = x.PessoaTelefone,
                Saldo = x.Saldo,
                Valor = x.TipoOperacao == "D" ? x.Valor * -1 : x.Valor,
                ValorRecebido = x.ValorRecebido,
                VendaId = x.VendaId
            }).ToList();

            int? numeroCupom, numeroNota;

            foreach (var item in conta)
            {
                numeroCupom = 0;
                numeroNota = 0;

                // For rows with a sale, NumeroNota from the query is replaced by the per-sale
                // lookup, with 0 turned into null. Rows without a sale keep the NumeroNota mapped
                // above.
                if (item.VendaId != null)
                {
                    numeroCupom = _repository.NumeroCupomPorVendaId((Guid)item.VendaId);
                    numeroNota = _repository.NumeroNotaPorVendaId((Guid)item.VendaId);

                    if (numeroCupom == 0) numeroCupom = null;
                    if (numeroNota == 0) numeroNota = null;

                    item.NumeroCupom = numeroCupom;
                    item.NumeroNota = numeroNota;
                }
            }

            // When MostrarHaver is false, only rows with Saldo below zero are removed; rows with a
            // zero balance stay.
            if (!filtro.MostrarHaver)
            {
                conta.RemoveAll(x => x.Saldo < 0);
            }

            return conta;
        }

        /// <summary>
        /// Before sending, a debit with a positive total is made negative. With more than one
        /// installment, each positive installment is negated too. Example: "D", 300 in 3 × 100
        /// becomes -300 with -100 each. A total that is already negative leaves the installments
        /// untouched.
        /// </summary>
        public void IncluirLancamentoManualFinanceiro(FinanceiroValorViewModel financeiroValor)
        {
            if (financeiroValor.TipoOperacao == "D" && financeiroValor.Valor > 0m)
            {
                financeiroValor.Valor *= -1;
                if (financeiroValor.Parcelas > 1)
                {
                    financeiroValor.Vencimentos.ForEach(x =>
                    {
                        x.Valor = (x.Valor > 0) ? (x.Valor * -1) : x.Valor;
                    });
                }
            }

            _bus.SendCommand(_mapper.Map<InserirLancamentoManualFinanceiroCommand>(financeiroValor));
        }

        /// <summary>
        /// Applies the same sign rule as IncluirLancamentoManualFinanceiro, so a value made
        /// positive by ObterLancamentoManualContaAgendaPorFinanceiroValorId is negated again on
        /// save.
        /// </summary>
        public void AtualizarLancamentoManualFinanceiro(FinanceiroValorViewModel financeiroValor)
        {
            if (financeiroValor.TipoOperacao == "D" && financeiroValor.Valor > 0m)
            {
                financeiroValor.Valor *= -1;
                if (financeiroValor.Parcelas > 1)
                {
                    financeiroValor.Vencimentos.ForEach(x =>
                    {
                        x.Valor = (x.Valor > 0) ? (x.Valor * -1) : x.Valor;
                    });
                }
            }

            _bus.SendCommand(_mapper.Map<AtualizarLancamentoManualFinanceiroCommand>(financeiroValor));
        }

        /// <summary>
        /// Fills ValorComissao on each card due date from the acquirer's fee plans and returns the
        /// same list, changed in place.
        /// </summary>
        public List<VencimentoCartaoViewModel> CalcularComissaoVencimentosCartao(List<VencimentoCartaoViewModel> vencimentos)
        {
            // Caches each acquirer loaded during this call, so repeated AdquirenteId values hit
            // the repository once.
            var adquirentes = new List<Adquirente>();

            foreach (var vencimento in vencimentos)
            {
                var adq = adquirentes.Where(x => x.Id == vencimento.AdquirenteId).FirstOrDefault();

                if (adq == null)
                {
                    adq = _adquirenteRepository.RecuperarPorId(vencimento.AdquirenteId);
                    adquirentes.Add(adq);
                }

                decimal comissao = 0;
                // The installment count is the text after the last '/': "2/6" gives 6. Text that
                // is not a number there makes int.Parse throw.
                int parcela = int.Parse(vencimento.Parcela.Split('/').Last());

                // Plans for the card's brand at this acquirer are tried first. Non-installment
                // types take the fee of the first plan of that type.
                var bandeiraAdquirente = adq.Bandeiras.Where(x => x.CartaoBandeiraId == vencimento.CartaoBanceiraId).FirstOrDefault();

                if (bandeiraAdquirente != null)
                {
                    var plano = bandeiraAdquirente.Planos.Where(x => x.TipoCartao == vencimento.TipoCartao).ToList();

                    if (plano != null && plano.Any())
                    {
                        if (vencimento.TipoCartao != ETipoCartao.Parcelado)
                        {
                            comissao = plano.First().Comissao;
                        }
                        else
                        {
                            plano = plano.OrderBy(x => x.Parcelas).ToList();

                            foreach (var p in plano)
                            {
                                // Tiers are sorted by Parcelas ascending and the first tier whose
                                // limit is at least the count wins, so with tiers 3,
                                // 6 and 12 a count of 6 takes the 6 tier; a count above the
                                // highest tier leaves the fee at zero.
                                if (parcela <= p.Parcelas)
                                {
                                    comissao = p.Comissao;
                                    break;
                                }
                            }
                        }
                    }
                }

                // When the brand gives no fee, including a brand plan whose fee is 0, the
                // acquirer's general plans are tried with the same tier rule.
                if (comissao == 0)
                {
                    var plano = adq.Planos.Where(x => x.TipoCartao == vencimento.TipoCartao).ToList();

                    if (plano != null && plano.Any())
                    {
                        if (vencimento.TipoCartao != ETipoCartao.Parcelado)
                        {
                            comissao = plano.First().Comissao;
                        }
                        else
                        {
                            plano = plano.OrderBy(x => x.Parcelas).ToList();

                            foreach (var p in plano)
                            {
                                if (parcela <= p.Parcelas)
                                {
                                    comissao = p.Comissao;
                                    break;
                                }
                            }
                        }
                    }
                }

                // The fee is a percentage: 250 at 3.5 gives 8.75. Math.Round on decimal rounds
                // midpoints to even, so 2.345 becomes 2.34.
                vencimento.ValorComissao = Math.Round((vencimento.Valor * (comissao / 100)), 2);
            }

            return vencimentos;
        }

        public void BaixarVencimentosCartao(BaixaCartaoViewModel baixa)
        {
            _bus.SendCommand(_mapper.Map<BaixaCartaoCommand>(baixa));
        }

        /// <summary>
        /// Valor is returned as an absolute value for editing; AtualizarLancamentoManualFinanceiro
        /// restores the negative sign for debits.
        /// </summary>
        public FinanceiroValorViewModel ObterLancamentoManualContaAgendaPorFinanceiroValorId(Guid financeiroValorId)
        {
            var financeiro = _repository.RetornarFinanceiroValorPorId(financeiroValorId);
            var retorno = _mapper.Map<FinanceiroValorViewModel>(financeiro);
            retorno.Valor = Math.Abs(retorno.Valor);
            return retorno;
        }

        public List<FinanceiroValorOperacaoViewModel> FinanceiroValorOperacoesPorId(Guid financeiroValorId)
        {
            return _mapper.Map<List<FinanceiroValorOperacaoViewModel>>(_repository.FinanceiroValorOperacoesPorId(financeiroValorId));
        }

        public void InserirProrrogacao(FinanceiroValorProrrogacaoViewModel prorrogacao)
        {
            _bus.SendCommand(_mapper.Map<InserirProrrogacaoCommand>(prorrogacao));
        }

        public List<DuplicataViewModel> DuplicatasPorFinanceiroId(Guid financeiroId)
        {
            return MapperDuplicataViewModel(_repository.RecuperarDuplicatasPorFinaceiroId(financeiroId));
        }

        /// <summary>
        /// Shared by the three duplicate lookups. Valor carries the remaining Saldo, not the
        /// original amount, and NumeroDuplicata is 0 when the value has no duplicate record.
        /// </summary>
        private List<DuplicataViewModel> MapperDuplicataViewModel(List<FinanceiroValor> valores)
        {
            return valores.Select(x => new DuplicataViewModel
            {
                Valor = x.Saldo,
                DataVencimento = x.DataVencimento,
                Numero = x.Numero,
                FinanceiroValorId = x.Id,
                Pessoa = _mapper.Map<PessoaViewModel>(x.Financeiro.Pessoa),
                NumeroDuplicata = x.FinanceiroValorDuplicata == null ? 0 : x.FinanceiroValorDuplicata.NumeroDuplicata,
            }).ToList();
        }

        public List<DuplicataViewModel> DuplicatasPorVendaId(Guid vendaId)
        {
            return MapperDuplicataViewModel(_repository.RecuperarDuplicatasPorVendaId(vendaId));
        }

        public List<DuplicataViewModel> DuplicatasPorFinanceiroValorIds(List<Guid> financeiroValorIds)
        {
            return MapperDuplicataViewModel(_repository.RecuperarDuplicatasPorFinaceiroValorId(financeiroValorIds));
        }

        /// <summary>
        /// Sends a renegotiation that closes the listed due dates and creates the new ones, with
        /// totals taken as given.
        /// </summary>
        public void Renegociar(FinanceiroRenegociacaoViewModel renegociacao)
        {
            var command = new RenegociacaoCommand(renegociacao.PessoaId, renegociacao.TotalBruto, renegociacao.TotalDesconto, renegociacao.TotalAcrescimo, renegociacao.TotalLiquido);

            renegociacao.VencimentosRenegociados.ForEach(x =>
            {
                command.VencimentosRenegociados.Add(new ContaClienteVencimentoCommand(x.FinanceiroValorId, x.Saldo, x.Multa, x.Juros, x.TotalDesconto, x.TotalCorrigido));
            });

            int i = 0;

            foreach (var item in renegociacao.NovosVencimentos)
            {
                i++;
                // New due dates are numbered "i/n" in list order, so three dates become "1/3",
                // "2/3" and "3/3", the same format CalcularComissaoVencimentosCartao splits on
                // '/'.
                command.NovosVencimentos.Add(new FinanceiroValorPrazoCommand(Guid.NewGuid(), Guid.Empty, (byte)1, Guid.Empty, item.DataVencimento, $"{i}/{renegociacao.NovosVencimentos.Count()}", item.Valor));
            }
            _bus.SendCommand(command);
        }

        public List<FinanceiroValorGrupoViewModel> ValoresPorGrupo(byte empresaId, PeriodoDataViewModel periodo)
        {
            return _mapper.Map<List<FinanceiroValorGrupoViewModel>>(_repository.ValoresPorGrupo(empresaId, _mapper.Map<PeriodoDatasCommand>(periodo)));
        }

        /// <summary>
        /// Only the lançamento and due-date final bounds are adjusted here; the filter is otherwise
        /// mapped as given.
        /// </summary>
        public List<ContaRecebidaViewModel> ConsultarContasRecebidas(ContaReceberFiltroViewModel filtro)
        {
            filtro.DataLancamentoFinal = filtro.DataLancamentoFinal.DataFinal();
            filtro.DataVencimentoFinal = filtro.DataVencimentoFinal.DataFinal();
            return _mapper.Map<List<ContaRecebidaViewModel>>(_repository.ConsultarContasRecebidas(_mapper.Map<ContaReceberFiltroCommand>(filtro)));
        }
    }
}
