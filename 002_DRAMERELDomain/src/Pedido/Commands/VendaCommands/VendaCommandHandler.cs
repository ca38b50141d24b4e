/*
 * Handles the commands in a sale's life: creating a sale, effectivating a pre-sale, editing,
 * deleting, reversing an effectivation, and side changes such as client, branch, payment form,
 * marketplace status, delivery and item tickets. Each handler loads entities through the injected
 * repositories, changes them, and ends with Commit, calling Rollback when Commit returns false.
 * Some handlers also open BeginTransaction and turn an exception into an error notification. Rule
 * failures are reported by raising DomainNotification events on the bus rather than by throwing.
 * Stock moves are computed one way throughout: a product with ingredients moves each ingredient by
 * ingredient quantity × item quantity × stock factor, and any other product moves by quantity ×
 * factor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleCondicional.Commands.CondicionalCommands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.ControleMarketPlace.Repositories;
using DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Commands.Comanda;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using Include.Core.Helper;
namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// One handler class for fifteen sale command types. Commit, Rollback, BeginTransaction,
    /// SaveChanges and NotificarValidacoesErro come from the CommandHandler base, which receives
    /// the unit of work. Several handlers read the logged-in cash register, user and company from
    /// LoginCache rather than from the command.
    /// </summary>
    public class VendaCommandHandler : CommandHandler,
            IHandler<InserirVendaCommand>,
            IHandler<EliminarVendaCommand>,
            IHandler<VendaTrocarClienteCommand>,
            IHandler<ArquivarCuponsCommand>,
            IHandler<AlterarVendaMarketplaceCommand>,
            IHandler<EfetivarVendaCommand>,
            IHandler<EditarVendaCommand>,
            IHandler<GerarFichasVendaCommand>,
            IHandler<BaixarVendaItemFichaCommand>,
            IHandler<RegistrarMotoboyEntregaCommand>,
            IHandler<InserirEntregaVendaCommand>,
            IHandler<RemoverEnderecoEntregaVendaCommand>,
            IHandler<TrocarFormaPagamentoCommand>,
            IHandler<EstornarEfetivacaoVendaCommand>,
            IHandler<VendaTrocarFilialCommand>
            {
                private IEmpresaRepository _empresaRepository;
                /// <summary>
                /// Sale repository. Besides the Venda itself, it reads and writes the items,
                /// observation, efetivação, marketplace row, item tickets and archived coupons.
                /// </summary>
                private IVendaRepository _repository;
                private IClienteRepository _clienteRepository;
                private IProdutoRepository _produtoRepository;
                private IFinanceiroRepository _financeiroRepository;
                private ILancamentoRepository _lancamentoRepository;
                private ICaixaRepository _caixaRepository;
                private IFiscalRepository _fiscalRepository;
                /// <summary>
                /// Used both to raise DomainNotification errors and to send follow-up commands for
                /// comanda, orçamento, financeiro and condicional work.
                /// </summary>
                private IBus _bus;
                private IMarketPlaceRepository _marketPlaceRepository;
                /// <summary>
                /// EfetivarVenda reads this after its first checks and stops if any error is
                /// present. The other handlers only raise notifications through the bus.
                /// </summary>
                private IDomainNotificationHandler<DomainNotification> _notifications;
                private IOrdemServicoRepository _ordemServicoRepository;
                private IEntregaRepository _entregaRepository;

                /// <summary>
                /// The unit of work is passed only to the base class; every other dependency is
                /// kept in a field.
                /// </summary>
                public VendaCommandHandler(IEntregaRepository entregaRepository, IOrdemServicoRepository ordemServicoRepository, IEmpresaRepository empresaRepository, IMarketPlaceRepository marketPlaceRepository,
                    IFiscalRepository fiscalRepository, IVendaRepository repository, IClienteRepository clienteRepository, ICaixaRepository caixaRepository, ILancamentoRepository lancamentoRepository,
                    IFinanceiroRepository financeiroRepository, IProdutoRepository produtoRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
                {
                    _ordemServicoRepository = ordemServicoRepository;
                    _empresaRepository = empresaRepository;
                    _marketPlaceRepository = marketPlaceRepository;
                    _fiscalRepository = fiscalRepository;
                    _notifications = notifications;
                    _repository = repository;
                    _caixaRepository = caixaRepository;
                    _clienteRepository = clienteRepository;
                    _produtoRepository = produtoRepository;
                    _financeiroRepository = financeiroRepository;
                    _lancamentoRepository = lancamentoRepository;
                    _entregaRepository = entregaRepository;
                    _bus = bus;
                }

                /// <summary>
                /// Builds the whole Venda aggregate in memory first (delivery, observation,
                /// vehicle, optical prescription, items, comanda operations and, for a
                /// non-pre-sale, the financial entries). It then validates the sale and persists it
                /// inside one transaction. A pre-sale (Prevenda) skips the cash-register checks and
                /// all financial entries; those are created later by the EfetivarVendaCommand
                /// handler.
                /// </summary>
                public void Handle(InserirVendaCommand message)
                {
                    // Taken once, so the cash-opening comparison and the Lancamento date below use
                    // the same instant.
                    var dataOperacao = DateTime.Now;

                    #region VALIDACAO

                    // Loaded even for a pre-sale, but only the non-pre-sale path uses it, as the
                    // caixaAberturaId of the financial record.
                    var caixa = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);

                    // A sale with no items is accepted only when the OS flag is set.
                    if (!message.Itens.Any() && !message.OS)
                    {
                        _bus.RaiseEvent(new DomainNotification("Erro", "Informe o produto para a venda."));
                        return;
                    }

                    // A pre-sale can be recorded with the cash register closed, because it creates
                    // no financial entries here.
                    if(!message.Prevenda)
                    {
                        // A null opening means the register was never opened. An opening with a
                        // CaixaFechamento means it has been closed.
                        if(caixa == null || caixa.CaixaFechamento != null)
                        {
                            _bus.RaiseEvent(new DomainNotification("Erro", "O caixa não está aberto."));
                            return;
                        }

                        // Refuses a sale timed before the register was opened, for example an
                        // opening at 10:00 and a local clock reading 09:58.
                        if(caixa.DataAbertura > dataOperacao)
                        {
                            _bus.RaiseEvent(new DomainNotification("Erro", $"A data da venda \"{dataOperacao.ToString("dd/MM/yyyy HH:mm")}\" não pode ser menor que a data de abertura do caixa \"{caixa.DataAbertura.ToString("dd/MM/yyyy HH:mm")}\", entre em contato com o suporte do sistema."));
                            return;
                        }
                    }

                    #endregion

                    #region POPULAR MODELO DE VENDA

                    // The totals are taken from the command as sent and are not recomputed from
                    // the items in this handler.
                    var venda = new Venda(message.Id, message.LancamentoId, message.FuncionarioId, message.ClienteId, message.CpfCnpj, message.TotalProdutos, message.TotalDesconto, message.TotalAcrescimo, message.TotalLiquido, message.Cupom);

                    #region VERIFICAR ENDEREÇO DE ENTREGA

                    // An address object whose Logradouro is empty is ignored, so no VendaEntrega
                    // row is created for it.
                    if (message.EnderecoEntrega != null && !string.IsNullOrEmpty(message.EnderecoEntrega.Logradouro))
                    {
                        venda.Entrega = new VendaEntrega(venda.Id, message.EnderecoEntrega.Logradouro, message.EnderecoEntrega.Numero, message.EnderecoEntrega.Complemento, message.EnderecoEntrega.Bairro,
                            message.EnderecoEntrega.CidadeId, message.EnderecoEntrega.Cep, message.EnderecoEntrega.Telefone, message.EnderecoEntrega.ValorEntrega, message.EnderecoEntrega.Observacao);
                    }

                    #endregion

                    #region VERIFICAR OBSERVAÇÃO

                    if (!string.IsNullOrEmpty(message.Observacao))
                    {
                        venda.VendaObservacao = new VendaObservacao(venda.Id, message.Observacao);
                    }

                    #endregion

                    // Looked up by the sale's ClienteId, which may be Guid.Empty. The history text
                    // below only uses the client's name when a non-empty client is found.
                    var cliente = _clienteRepository.RecuperarPorId(venda.ClienteId);

                    #region VERIFICA SE OPERAÇÃO COM VEÍCULO

                    if (message.Veiculo != null)
                    {
                        // The vehicle row is attached when any text field differs from the empty
                        // string or Km is above zero. The comparison is with "", so a null text
                        // also counts as filled. The Veiculo text alone does not trigger the
                        // attachment.
                        if (message.Veiculo.Motorista != "" || message.Veiculo.Placa != "" || message.Veiculo.Km > 0 || message.Veiculo.Inventario != "")
                        {
                            venda.Veiculo = new VendaVeiculo(venda.Id, message.Veiculo.Motorista, message.Veiculo.Veiculo, message.Veiculo.Inventario, message.Veiculo.Placa, message.Veiculo.Km);
                        }
                    }

                    #endregion

                    // Collects one IncluirOperacaoComandaCommand per distinct ComandaId. The
                    // commands are sent only inside the transaction, after the Lancamento is
                    // inserted.
                    var comandaOperacoes = new List<IncluirOperacaoComandaCommand>();

                    #region VERIFICA SE É VENDA DE OTICA
                    if (message.ReceitaOptica != null)
                    {
                        // An optical sale stores the full prescription, near and far values for
                        // each eye, alongside the sale.
                        venda.ReceitaOptica = new VendaReceitaOptica(venda.Id,
                                                                            message.ReceitaOptica.MedicoId,
                                                                            message.ReceitaOptica.DataReceita,
                                                                            message.ReceitaOptica.PertoDireitoEsferico,
                                                                            message.ReceitaOptica.PertoDireitoCilindrico,
                                                                            message.ReceitaOptica.PertoDireitoEixo,
                                                                            message.ReceitaOptica.PertoDireitoDP,
                                                                            message.ReceitaOptica.PertoEsquerdoEsferico,
                                                                            message.ReceitaOptica.PertoEsquerdoCilindrico,
                                                                            message.ReceitaOptica.PertoEsquerdoEixo,
                                                                            message.ReceitaOptica.PertoEsquerdoDP,
                                                                            message.ReceitaOptica.LongeDireitoEsferico,
                                                                            message.ReceitaOptica.LongeDireitoCilindrico,
                                                                            message.ReceitaOptica.LongeDireitoEixo,
                                                                            message.ReceitaOptica.LongeDireitoDP,
                                                                            message.ReceitaOptica.LongeEsquerdoEsferico,
                                                                            message.ReceitaOptica.LongeEsquerdoCilindrico,
                                                                            message.ReceitaOptica.LongeEsquerdoEixo,
                                                                            message.ReceitaOptica.LongeEsquerdoDP,
                                                                            message.ReceitaOptica.Adicao,
                                                                            message.ReceitaOptica.Observacao,
                                                                           message.ReceitaOptica.OculosUso,
                                                                           message.ReceitaOptica.DeixouOculos,
                                                                           message.ReceitaOptica.Coloracao,
                                                                           message.ReceitaOptica.ColoracaoObservacao);
                        // Each optical sale also gets a pending OrdemServico. It is handed to its
                        // repository here, before VendaValida and before BeginTransaction.
                        var ordemServico = new OrdemServico(Guid.NewGuid(), venda.Id, EStatusOrdemServico.Pendente, null);
                        _ordemServicoRepository.Inserir(ordemServico);
                    }


                    #endregion

                    #region POPULAR OS ITENS DE VENDA
                    // One-based position of each item, passed as the last VendaItem argument: the
                    // first item gets 1, the second 2.
                    var index = 0;
                    foreach (var item in message.Itens)
                    {
                        index++;
                        // The cost stored is the unit cost times the stock factor. For example, a
                        // unit cost of 2.50 with a factor of 12 stores 30.00.
                        var vendaItem = new VendaItem(item.Id, item.ProdutoId, venda.Id, item.FuncionarioId, item.Quantidade, item.Preco, item.TotalBruto, item.TotalDesconto, item.TotalAcrescimo, item.TotalLiquido,
                                        item.Tributo, item.AliquotaIcms, item.PisCofinsCst, item.PrecoCusto * item.FatorEstoqueUnitario, item.FatorEstoqueUnitario, index);

                        #region VERIFICA E SALVA A OBSERVAÇÃO DO ITEM

                        if (!string.IsNullOrEmpty(item.Observacao))
                        {
                            vendaItem.Observacao = new VendaItemObservacao(vendaItem.Id, item.Observacao);
                        }
                        #endregion
                        venda.VendaItens.Add(vendaItem);
                        #region VENDA COMANDA
                        // Items that carry a ComandaId must also carry a ComandaItemId, because
                        // its Value is read unconditionally below.
                        if (item.ComandaId != null)
                        {
                            // Reuses the command already created for this comanda, so items from
                            // the same comanda become one operation with several items.
                            var comandaOperacaoCommand = comandaOperacoes.Where(x => x.ComandaId == item.ComandaId).FirstOrDefault();

                            if (comandaOperacaoCommand == null)
                            {
                                comandaOperacaoCommand = new IncluirOperacaoComandaCommand(item.ComandaId.Value, LoginCache.UsuarioId, LoginCache.Empresa.Id, EComandaOperacao.Venda, venda.LancamentoId);
                                comandaOperacoes.Add(comandaOperacaoCommand);
                            }

                            comandaOperacaoCommand.AdicionarItem(new ComandaItemCommand(item.ComandaItemId.Value, item.ProdutoId, item.Quantidade, item.Observacao));
                        }
                        #endregion
                    }
                    #endregion

                    #region INFORMAÇÕES ADICIONAIS

                    // The financial part is built only for a direct sale. A pre-sale gets it when
                    // it is effectivated.
                    if (!message.Prevenda)
                    {
                        var valor = 0m;

                        // Sums every payment value for the change calculation below. Any term
                        // (prazo) payment is checked for a client as it is read.
                        foreach (var domainValor in message.Valores)
                        {
                            valor += domainValor.Valor;


                            if (domainValor is FinanceiroValorPrazoCommand)
                            {
                                if (venda.ClienteId == Guid.Empty)
                                {
                                    _bus.RaiseEvent(new DomainNotification("Erro", "Não é possível realizar uma venda a prazo sem informar um cliente!"));
                                    // This return leaves before any transaction is opened; only
                                    // the OrdemServico insert of an optical sale has happened by
                                    // then.
                                    return;
                                }
                            }
                        }

                        #region POPULAR INFORMAÇÕES NO FINANCEIRO

                        // The efetivação uses the sale's own LancamentoId. EliminarVenda relies on
                        // this: matching ids mean the sale was born effective, and different ids
                        // mean it was effectivated later.
                        venda.Efetivacao = new VendaEfetivacao(venda.Id, venda.LancamentoId);

                        var historico = "VENDA";

                        // With no client found, the history text stays "VENDA". Otherwise it
                        // becomes the client's name followed by " - VENDA".
                        if (cliente != null && cliente.Id != Guid.Empty)
                        {
                            historico = cliente.Pessoa.Nome + " - VENDA";
                        }

                        // The factory turns the command's payment list into one Financeiro with
                        // its FinanceiroValores, linked to the current cash opening.
                        venda.Financeiro = Valores.Entities.Financeiro.FinanceiroFactory.NovoFinanceiro(venda.LancamentoId, cliente.PessoaId, historico,
                                ETipoConta.Receita, venda.Cupom, message.Valores, caixaAberturaId: caixa.Id);

                        // A tracked company entity, so that each IncrementarCodigoDuplicata call
                        // advances the company's duplicate counter.
                        var empresaRepositorioDuplicata = _empresaRepository.RecuperarTrackingPorId(LoginCache.Empresa.Id);

                        // Each term value receives the next duplicate code, in the order of the
                        // list. For example, with the counter at 40, two term installments get 41
                        // and 42.
                        foreach (var valorPrazo in venda.Financeiro.FinanceiroValores.Where(x => x.ValorEspecie == EEspecieValor.Prazo))
                        {
                            valorPrazo.FinanceiroValorDuplicata = new Valores.Entities.FinanceiroValorDuplicata(valorPrazo.Id, empresaRepositorioDuplicata.IncrementarCodigoDuplicata());
                        }

                        // Persists the advanced counter together with the sale.
                        _empresaRepository.Atualizar(empresaRepositorioDuplicata);

                        // The difference between the sale total and the amount paid. For example,
                        // a total of 90 paid with 100 gives −10, which is the change due.
                        var valorTroco = venda.TotalLiquido - valor;

                        // Any nonzero difference, positive or negative, becomes a cash entry. The
                        // cash entries then net to the sale total: 100 paid plus −10 of change.
                        if(valorTroco != 0)
                        {
                            var valorTrocoPagamento = new FinanceiroValor(Guid.NewGuid(), venda.Financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasVistaId(), DateTime.Today, "", valorTroco, valorTroco, EEspecieConta.Caixa, EEspecieValor.Dinheiro);
                            // The change entry is marked as received in full at once, under the
                            // sale's LancamentoId.
                            valorTrocoPagamento.AtribuirRecebimento(venda.LancamentoId, valorTrocoPagamento.Valor);
                            // The "TROCO" observation marks this entry as the change line rather
                            // than a customer payment.
                            valorTrocoPagamento.Observacao = new FinanceiroValorObservacao(valorTrocoPagamento.Id, "TROCO");
                            venda.Financeiro.AdicionarValor(valorTrocoPagamento);
                        }

                        // Repeats the same lookup as at the start of the handler, to link the
                        // financial record to the register's open opening.
                        var aberturaAberta = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);

                        venda.Financeiro.CaixaFinanceiro = new CaixaFinanceiro(aberturaAberta.Id, venda.Financeiro.Id);

                        // A marketplace sale keeps the customer's payments but bills them to the
                        // marketplace and adds freight and commission receivables.
                        if(message.MarketPlaceId != null)
                        {
                            var marketPlace = _marketPlaceRepository.RecuperarPorId(message.MarketPlaceId.Value);

                            // Commission is the net total times the marketplace's percentage,
                            // rounded to cents. For example, 250.00 × 12 / 100 = 30.00.
                            var comissaoValor = Math.Round((message.TotalLiquido * marketPlace.Comissao / 100), 2);
                            // With no freight given (0), freight is the total item quantity times
                            // the per-unit fee. For example, 3 units × 5.00 = 15.00.
                            var freteValor = message.FreteMarketPlace == 0 ? message.Itens.Sum(x => x.Quantidade) * marketPlace.TaxaUnitaria : message.FreteMarketPlace;

                            venda.VendaMarketPlace = new VendaMarketPlace(venda.Id, marketPlace.Id, EVendaMarketPlaceStatus.Pendente, message.NumeroNotaMarketPlace, freteValor, comissaoValor);

                            // From here on, the financial record belongs to the marketplace's
                            // person instead of the buyer's.
                            venda.Financeiro.AlterarPessoaId(marketPlace.PessoaId);

                            //ALTERA O TIPO DA CONTA PARA O MARKETPLACE
                            foreach(var v in venda.Financeiro.FinanceiroValores)
                            {   
                                // Every value already in the record, including the change line, is
                                // moved to the Marketplace account kind.
                                v.TrocarEspecieConta(EEspecieConta.Marketplace);
                            }

                            // Freight and commission are term values due MediaDiasRecebivel days
                            // from today. They are added after the duplicate loop, so they get no
                            // duplicate code.
                            venda.Financeiro.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), venda.Financeiro.Id, 1, marketPlace.FreteContaGrupoId, DateTime.Today.AddDays(marketPlace.MediaDiasRecebivel), "1/1",
                                freteValor, freteValor, EEspecieConta.Marketplace, EEspecieValor.Prazo));

                            venda.Financeiro.AdicionarValor(new FinanceiroValor(Guid.NewGuid(), venda.Financeiro.Id, 1, marketPlace.ComissaoContaGrupoId, DateTime.Today.AddDays(marketPlace.MediaDiasRecebivel), "1/1",
                                comissaoValor, comissaoValor, EEspecieConta.Marketplace, EEspecieValor.Prazo));
                        }

                        #endregion
                    }

                    #endregion

                    // The entity's own validation runs last. A failure is turned into
                    // notifications, and the method returns before BeginTransaction.
                    if (!VendaValida(venda)) return;

                    #endregion

                    try
                    {
                        BeginTransaction();

                        // The Lancamento is inserted first, with the id the sale, efetivação and
                        // financial record already point to.
                        _lancamentoRepository.Inserir(new Lancamento(venda.LancamentoId, LoginCache.UsuarioId, LoginCache.Empresa.Id, dataOperacao));

                        // Each comanda operation is sent as its own command while the transaction
                        // is open.
                        foreach(var com in comandaOperacoes)
                        {
                            _bus.SendCommand(com);
                        }

                        if (message.VendaDralenix != null)
                            venda.VendaDralenix = new VendaDralenix(message.VendaDralenix.Id, venda.Id, message.VendaDralenix.DataPedido);
                        
                        // The whole aggregate, with the children attached above, is inserted in
                        // one call.
                        _repository.Inserir(venda);

                        #region AJUSTA ESTOQUE

                        // When ProcessarEstoque is false, stock is not touched at all.
                        if (message.ProcessarEstoque)
                        {
                            var itensEstoque = new List<ItemEstoqueAuxiliar>();

                            // Lines with the same product and stock factor are merged first. For
                            // example, quantities 2 and 3 at factor 1 become one line of 5. The
                            // same product at factors 1 and 6 stays as two lines.
                            foreach (var item in venda.VendaItens.GroupBy(x => new { x.ProdutoId, x.FatorEstoqueUnitario })
                                     .Select(g => new { g.Key.ProdutoId, Quantidade = g.Sum(q => q.Quantidade), g.Key.FatorEstoqueUnitario }))
                            {
                                // Validar o fator de estoque unitário
                                if (item.FatorEstoqueUnitario <= 0)
                                {
                                    // Reports the product but does not leave the loop, so the line
                                    // is still converted with its factor.
                                    _bus.RaiseEvent(new DomainNotification("Erro", $"PRODUTO \"{item.ProdutoId}\" SEM FATOR DE ESTOQUE UNITÁRIO"));
                                }

                                var ingredientes = _produtoRepository.RecuperarIngredientesPorProdutoId(item.ProdutoId);

                                // A plain product moves its own stock by quantity × factor. For
                                // example, 2 boxes at factor 12 move 24 units.
                                if (!ingredientes.Any())
                                {
                                    itensEstoque.Add(new ItemEstoqueAuxiliar
                                    {
                                        ProdutoId = item.ProdutoId,
                                        Quantidade = item.Quantidade * item.FatorEstoqueUnitario
                                    });
                                }
                                else
                                {
                                    // A product with ingredients moves each ingredient instead.
                                    // For example, an ingredient used 2 per unit in an item of 3
                                    // units at factor 1 moves 6.
                                    ingredientes.ForEach(x =>
                                    {
                                        itensEstoque.Add(new ItemEstoqueAuxiliar
                                        {
                                            ProdutoId = x.ProdutoIngredienteId,
                                            Quantidade = x.Quantidade * item.Quantidade * item.FatorEstoqueUnitario
                                        });
                                    });
                                }
                            }

                            // Rows are merged again by product, so an ingredient shared by several
                            // sold products is read and written once with the summed quantity.
                            foreach (var item in itensEstoque.GroupBy(x => new { x.ProdutoId }).Select(g => new { g.Key.ProdutoId, Quantidade = g.Sum(q => q.Quantidade) }))
                            {
                                var estoque = _produtoRepository.RecuperarEstoquePorProdutoId(item.ProdutoId, LoginCache.Empresa.Id);

                                // With no stock row for this company, a new row is created
                                // starting at minus the sold quantity. Its other constructor
                                // arguments are fixed literals.
                                if (estoque == null)
                                {
                                    _produtoRepository.InserirEstoque(new ProdutoEstoque(Guid.NewGuid(), item.ProdutoId, LoginCache.Empresa.Id, EFiscalTributo.Tributado, 18, 0, 0, -item.Quantidade, 0, 0, 0, 0, 0, true, false, true, false));
                                }
                                else
                                {
                                    estoque.RemoverDoEstoque(item.Quantidade);
                                    _produtoRepository.AtualizarEstoque(estoque);
                                }
                            }
                        }

                        #endregion

                        #region SALVAR FINANCEIRO

                        // A pre-sale has no Financeiro, so nothing is inserted for it.
                        if (!message.Prevenda)
                        {
                            _financeiroRepository.Inserir(venda.Financeiro);
                        }

                        #endregion

                        // REMOVE O ORÇAMENTO
                        if(message.OrcamentoId != null)
                            _bus.SendCommand(new EliminarOrcamentoCommand(message.OrcamentoId.Value));
                    }
                    catch (Exception ex)
                    {
                        // The exception message is appended on a new line. The finally block still
                        // runs afterwards.
                        _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível finalizar a venda!" + Strings.CrLf() + "Mensagem: " + ex.Message));
                    }
                    finally
                    {
                        // Runs on every path out of the try, including after a caught exception.
                        // Rollback happens only when Commit reports false.
                        if (!Commit())
                            Rollback();
                    }
                }

        /// <summary>
        /// Turns a saved pre-sale into an effective sale. It may re-spread a changed discount over
        /// the items and may change the client and seller. It then records an efetivação under a
        /// new Lancamento and builds the financial record from the payments, with term due dates
        /// set by the client's closing rule.
        /// </summary>
        public void Handle(EfetivarVendaCommand message)
        {
            #region INFORMACOES

            var caixa = _caixaRepository.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId);
            var clienteAlterado = false;

            // Unlike InserirVenda, this check only raises; the handler stops at the notification
            // check further down.
            if (caixa == null || caixa.CaixaFechamento != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não é possível fetivar a venda, seu caixa está fechado!"));
            }

            var venda = _repository.BuscarPorId(message.VendaId);

            if (venda == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Venda não localizada!"));
                return;
            }

            // These item entities, not the sale's navigation items, are the ones the discount
            // spread below changes.
            var itens = _repository.RecuperarVendaItensPorVendaId(venda.Id);

            // Also only raises, so an already effectivated sale is stopped at the notification
            // check below.
            if (venda.Efetivacao != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "A venda informada já está efetivada!"));
            }

            #endregion

            #region REFAZ O RATEIO DO DESCONTO CASO ACONTEÇA A ALTERAÇÃO NO VALOR DO DESCONTO

            // Only the difference between the new discount and the sum already on the items is
            // spread, in proportion to each item's gross total. For example, TotalProdutos 200,
            // items of 150 and 50, no prior discount and a new discount of 10 gives a rate of
            // 0.05, so 7.50 and 2.50.
            if (venda.TotalDesconto != message.TotalDesconto)
            {
                if (message.TotalDesconto == 0)
                {
                    // A discount of zero clears the discount of every item instead of spreading
                    // anything.
                    itens.ForEach(x => x.AtualizarTotalDesconto(0));
                }
                else
                {
                    var somaTotalDesconto = itens.Sum(x => x.TotalDesconto);

                    // A lower new discount gives a negative rate, which reduces each item's
                    // discount proportionally.
                    var porcentagemDesconto = ((message.TotalDesconto - somaTotalDesconto) / venda.TotalProdutos);

                    itens.ForEach(x => x.AtualizarTotalDesconto((x.TotalDesconto + (x.TotalBruto * porcentagemDesconto))));

                    // PASSA POSSÍVEIS CENTAVOS PARA O PRIMEIRO
                    somaTotalDesconto = (message.TotalDesconto - itens.Sum(x => x.TotalDesconto));

                    // The division can leave a tiny decimal residue. For example, 10 / 300 spread
                    // over three items of 100 sums just under 10, and the residue is added to the
                    // first item so the items add up to the exact total.
                    if (somaTotalDesconto != 0)
                    {
                        itens[0].AtualizarTotalDesconto((itens[0].TotalDesconto + somaTotalDesconto));
                    }
                }

                // Only the header discount is updated here; TotalLiquido is left as it was.
                venda.AtualizarTotalDesconto(message.TotalDesconto);
            }

            #endregion

            #region VERIFICA SE O TOTAL ESTÁ CORRETO
            // Paying less than the net total is refused. Paying more is allowed and becomes change
            // below.
            if (venda.TotalLiquido > message.Valores.Sum(x => x.Valor))
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "O valor do pagamento informado menor que o valor da venda!"));
            }
            #endregion

            #region
            // This is the handler's exit for the closed register, an already effectivated sale and
            // underpayment, which were raised above without returning.
            if (_notifications.HasNotifications())
            {
                return;
            }
            #endregion

            #region INFORMACOES

            // The client comes from the command and may differ from the one on the sale. It drives
            // the history text, the term due dates and the person on the financial record.
            var cliente = _clienteRepository.RecuperarPorId(message.ClienteId);

            var observacao = _repository.RecuperarVendaObservacaoPorVendaId(message.VendaId);

            // A fresh Lancamento id, so this efetivação's LancamentoId differs from the sale's
            // own. EliminarVenda later uses that difference to reverse only the efetivação.
            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            #endregion

            #region TROCANDO FUNCIONÁRIO E CLIENTE CASO SEJA NECESSÁRIO

            // After this swap, the client checks below see the client chosen in the command.
            if (venda.ClienteId != cliente.Id)
            {
                venda.TrocarClienteId(cliente.Id);
            }

            if (venda.FuncionarioId != message.FuncionarioId)
            {
                venda.TrocarFuncionarioId(message.FuncionarioId);
            }

            #endregion

            #region OBSERVACAO
            // An existing observation is updated when text is sent and deleted when it is empty. A
            // missing one is created only when text is sent.
            if (observacao != null)
            {
                if (!string.IsNullOrEmpty(message.Observacao))
                {
                    _repository.AtualizarVendaObservacao(new VendaObservacao(venda.Id, message.Observacao));
                }
                else
                {
                    _repository.EliminarVendaObservacao(observacao);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(message.Observacao))
                {
                    _repository.InserirVendaObservacao(new VendaObservacao(venda.Id, message.Observacao));
                }
            }
            #endregion

            #region EFETIVACAO
            // The Lancamento and efetivação are added before the payments are read. The return for
            // a term payment without a client below leaves the handler without reaching Commit.
            _lancamentoRepository.Inserir(lancamento);
            _repository.InserirEfetivacao(new VendaEfetivacao(venda.Id, lancamento.Id));
            #endregion

            #region GERAR FINANCEIRO
            var valor = 0m;

            foreach (var domainValor in message.Valores)
            {
                valor += domainValor.Valor;

                if (domainValor is FinanceiroValorPrazoCommand)
                {
                    if (venda.ClienteId == Guid.Empty)
                    {
                        _bus.RaiseEvent(new DomainNotification("Erro", "Não é possível realizar uma venda a prazo sem informar um cliente!"));
                        return;
                    }

                    // The due date starts at today, and the client's FormaFechamento moves it. The
                    // command's payment is changed in place before NovoFinanceiro reads the list,
                    // so this loop must run first.
                    var dataVencimento = DateTime.Today;

                    switch (cliente.FormaFechamento)
                    {
                        // Thirty calendar days is implemented as one calendar month. For example,
                        // 31 January gives the last day of February.
                        case EFormaFechamento.TrintaDiasCorridos:
                            dataVencimento = dataVencimento.AddMonths(1);
                            break;
                        case EFormaFechamento.QuinzeDiasCorridos:
                            dataVencimento = dataVencimento.AddDays(15);
                            break;
                        case EFormaFechamento.DiaEspecifico:
                            // On a specific day, a day already reached this month goes to next
                            // month. For example, day 10 with today the 20th gives the 10th of
                            // next month, and with today the 5th gives the 10th of this month.
                            if (cliente.DiaFechamento <= DateTime.Today.Day)
                                dataVencimento = dataVencimento.AddMonths(1);
                            // The day is capped at the month's length, so day 31 in February
                            // becomes 28 or 29. Any other FormaFechamento keeps today.
                            dataVencimento = new DateTime(dataVencimento.Year, dataVencimento.Month, Math.Min(cliente.DiaFechamento, DateTime.DaysInMonth(dataVencimento.Year, dataVencimento.Month)));
                            break;
                    }

                    ((FinanceiroValorPrazoCommand)domainValor).MudarVencimento(dataVencimento);
                }
            }

            var historico = "VENDA";

            if (cliente.Id != Guid.Empty)
            {
                historico = cliente.Pessoa.Nome + " - VENDA";
            }

            // This Financeiro hangs on the new efetivação Lancamento, not on the sale's original
            // one.
            var financeiro = Valores.Entities.Financeiro.FinanceiroFactory.NovoFinanceiro(lancamento.Id, cliente.PessoaId, historico,
                    ETipoConta.Receita, venda.Cupom, message.Valores, caixaAberturaId: caixa.Id);

            // Same change rule as in InserirVenda: paying 100 for 90 yields a −10 cash line.
            var valorTroco = venda.TotalLiquido - valor;

            // The company of the new Lancamento is the logged-in company, so duplicate codes come
            // from that company's counter.
            var empresaRepositorioDuplicata = _empresaRepository.RecuperarTrackingPorId(lancamento.EmpresaId);

            foreach (var valorPrazo in financeiro.FinanceiroValores.Where(x => x.ValorEspecie == EEspecieValor.Prazo))
            {
                valorPrazo.FinanceiroValorDuplicata = new Valores.Entities.FinanceiroValorDuplicata(valorPrazo.Id, empresaRepositorioDuplicata.IncrementarCodigoDuplicata());
            }

            _empresaRepository.Atualizar(empresaRepositorioDuplicata);

            if(valorTroco != 0)
            {
                var valorTrocoPagamento = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasVistaId(), DateTime.Today, "", valorTroco, valorTroco, EEspecieConta.Caixa, EEspecieValor.Dinheiro);
                // The change line's receipt is attributed to the sale's original LancamentoId,
                // while its Financeiro belongs to the efetivação Lancamento.
                valorTrocoPagamento.AtribuirRecebimento(venda.LancamentoId, valorTrocoPagamento.Valor);
                valorTrocoPagamento.Observacao = new FinanceiroValorObservacao(valorTrocoPagamento.Id, "TROCO");
                financeiro.AdicionarValor(valorTrocoPagamento);
            }

            // Links the financial record to the register opening that was checked to be open at
            // the start.
            financeiro.CaixaFinanceiro = new CaixaFinanceiro(caixa.Id, financeiro.Id);
            _financeiroRepository.Inserir(financeiro);
            #endregion

            #region SE OS FOI MUDADO O ITEM PRECISA SER ATUALIZADO
            if(clienteAlterado)
                itens.ForEach(x => _repository.AtualizarVendaItem(x));
            #endregion

            #region ATUALIZAR
            // Persists the client, seller and header discount changes made above.
            _repository.Atualizar(venda);
            #endregion

            // This handler opens no explicit transaction and relies on this single Commit.
            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// EhValido fills ValidationResult. On failure, the base method turns its errors into
        /// notifications, and the caller returns.
        /// </summary>
        private bool VendaValida(Venda venda)
        {
            if (venda.EhValido()) return true;

            NotificarValidacoesErro(venda.ValidationResult);

            return false;
        }

        /// <summary>
        /// A sale effectivated later is not deleted; only its efetivação is reversed and the sale
        /// stays as a pre-sale. A sale that was never effectivated, or that was created effective,
        /// is deleted, its stock is returned and its financial record is removed by command.
        /// </summary>
        public void Handle(EliminarVendaCommand message)
        {
            var venda = _repository.BuscarPorId(message.Id);

            // An unknown id is ignored silently, with no notification and no commit.
            if (venda == null)
                return;

            // Different Lancamento ids mean the efetivação came from EfetivarVenda. Matching ids
            // mean InserirVenda created the sale already effective.
            if (venda.Efetivacao != null && venda.Efetivacao.LancamentoId != venda.LancamentoId)
            {
                EstornarEfetivacao(venda.Id);
                return;
            }

            try
            {
                BeginTransaction();

                var ajustarEstoque = true;

                // A sale tied to a condicional returns its goods through the condicional reversal
                // command, so stock is not adjusted here as well.
                if (venda.Lancamento.Condicionais.Any())
                {
                    _bus.SendCommand(new EstornoOperacaoCondicionalCommand(venda.Lancamento.Condicionais.First().Id, false));
                    ajustarEstoque = false;
                }

                var itensBanco = _repository.ItensVendaPorId(venda.Id);

                if (ajustarEstoque)
                {
                    var itensEstoque = new List<ItemEstoqueAuxiliar>();

                    // Each item is converted to stock units before grouping, so grouping by
                    // product alone below is enough, whatever the factors.
                    foreach (var item in itensBanco)
                    {
                        var ingredientes = _produtoRepository.RecuperarIngredientesPorProdutoId(item.ProdutoId);

                        if (!ingredientes.Any())
                        {
                            itensEstoque.Add(new ItemEstoqueAuxiliar { ProdutoId = item.ProdutoId, Quantidade = item.Quantidade * item.FatorEstoqueUnitario });
                        }
                        else
                        {
                            ingredientes.ForEach(x =>
                            {
                                itensEstoque.Add(new ItemEstoqueAuxiliar { ProdutoId = x.ProdutoIngredienteId, Quantidade = x.Quantidade * item.Quantidade * item.FatorEstoqueUnitario });
                            });
                        }
                    }

                    foreach (var item in itensEstoque.GroupBy(x => new { x.ProdutoId }).Select(g => new { g.Key.ProdutoId, Quantidade = g.Sum(q => q.Quantidade) }))
                    {
                        // The stock row must already exist for the logged-in company. Its quantity
                        // is increased by the sold amount.
                        var estoque = _produtoRepository.RecuperarEstoquePorProdutoId(item.ProdutoId, LoginCache.Empresa.Id);
                        estoque.AdicionarNoEstoque(item.Quantidade);
                        _produtoRepository.AtualizarEstoque(estoque);
                    }
                }
                _repository.Eliminar(venda);

                // SaveChanges flushes the deletion before the financial command for the sale's
                // Lancamento is sent.
                SaveChanges();

                _bus.SendCommand(new EliminarFinanceiroCommand(venda.LancamentoId));
            }
            catch (Exception e)
            {
                // Reported as a notification. The finally block still attempts Commit.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar a venda informada!" + Strings.CrLf() + "Messagem: " + e.Message));
            }
            finally
            {
                if (!Commit())
                    Rollback();
            }
        }

        /// <summary>
        /// Works only on an effectivated sale: it moves the sale, its financial record and any
        /// fiscal coupon to the new client's person. A sale with no efetivação returns without
        /// changes or commit.
        /// </summary>
        public void Handle(VendaTrocarClienteCommand message)
        {
            var venda = _repository.BuscarPorId(message.VendaId);
            var cliente = _clienteRepository.RecuperarPorId(message.ClienteId);

            if (venda.Efetivacao == null)
                return;

            // The first financial record of the efetivação Lancamento is the one moved to the new
            // person.
            var financeiro = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(venda.Efetivacao.LancamentoId).FirstOrDefault();

            var fiscal = _fiscalRepository.CupomFiscalPorVendaId(venda.Id);

            venda.TrocarClienteId(message.ClienteId);

            financeiro.AlterarPessoaId(cliente.PessoaId);

            // A sale without a fiscal coupon changes only the sale and the financial record.
            if (fiscal != null)
            {
                fiscal.TrocarPessoaId(cliente.PessoaId);
                _fiscalRepository.Atualizar(fiscal);
            }

            _repository.Atualizar(venda);

            _financeiroRepository.Atualizar(financeiro);

            if (!Commit())
                Rollback();
        }

        public void Handle(ArquivarCuponsCommand message)
        {
            // One archive row is written for each sale id in the list.
            message.VendasId.ForEach(x => _repository.ArquivarCupomFiscal(new VendaCupomArquivado(x)));

            if (!Commit())
                Rollback();
        }

        public void Handle(AlterarVendaMarketplaceCommand message)
        {
            // The observation is updated when text is sent, created when missing, and removed when
            // the text is empty.
            var observacao = _repository.RecuperarVendaObservacaoPorVendaId(message.VendaId);

            if (!string.IsNullOrEmpty(message.Observacao))
            {
                if (observacao == null)
                {
                    _repository.InserirVendaObservacao(new VendaObservacao(message.VendaId, message.Observacao));
                }
                else
                {
                    _repository.AtualizarVendaObservacao(new VendaObservacao(message.VendaId, message.Observacao));
                }
            }
            else
            {
                if(observacao != null)
                    _repository.EliminarVendaObservacao(observacao);
            }

            // The marketplace row must exist for this sale, because its status and invoice number
            // are set without a null check.
            var vendaMarketplace = _repository.ObterVendaMarketplacePorVendaId(message.VendaId);

            vendaMarketplace.AlterarStatus(message.Status);
            vendaMarketplace.AlterarNumeroNota(message.NumeroNota);

            _repository.AtualizarVendaMarketplace(vendaMarketplace);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Replaces a sale's items with the command's items and applies only the net stock
        /// difference per product. It updates the header totals and observation. For an
        /// effectivated sale, it rebuilds the financial values from scratch.
        /// </summary>
        public void Handle(EditarVendaCommand message)
        {
            #region RECUPERA DADOS

            var venda = _repository.BuscarPorId(message.Id);

            #region VERIFICA SE A VENDA PODE SER EDITADA

            // Returns before any transaction or change when ValidarEdicaoVenda refuses the sale.
            if (!ValidarEdicaoVenda(venda))
                return;

            #endregion

            BeginTransaction();

            // The saved items are read before they are deleted, so they can be credited back to
            // stock.
            var itensBancoDados = _repository.ItensVendaPorId(venda.Id);

            // One running total per product or ingredient. New items subtract and saved items add
            // back, so only the net change is written.
            var itensEstoque = new List<ItemEstoqueAuxiliar>();

            foreach (var item in message.Itens)
            {
                var ingredientes = _produtoRepository.RecuperarIngredientesPorProdutoId(item.ProdutoId);

                if (ingredientes.Any())
                {
                    foreach (var ingrediente in ingredientes)
                    {
                        // Ingredients and plain products share the same list, so a product that is
                        // both an ingredient and sold on its own nets into one row.
                        var itemEstoque = itensEstoque.FirstOrDefault(x => x.ProdutoId == ingrediente.ProdutoIngredienteId);

                        if (itemEstoque == null)
                        {
                            itemEstoque = new ItemEstoqueAuxiliar() { ProdutoId = ingrediente.ProdutoIngredienteId, Quantidade = 0 };
                            itensEstoque.Add(itemEstoque);
                        }

                        // A new item takes stock away. For example, an ingredient used 2 per unit
                        // in 3 units at factor 1 subtracts 6.
                        itemEstoque.Quantidade -= item.Quantidade * ingrediente.Quantidade * item.FatorEstoqueUnitario;
                    }
                }
                else
                {
                    var itemEstoque = itensEstoque.FirstOrDefault(x => x.ProdutoId == item.ProdutoId);

                    if (itemEstoque == null)
                    {
                        itemEstoque = new ItemEstoqueAuxiliar() { ProdutoId = item.ProdutoId, Quantidade = 0 };
                        itensEstoque.Add(itemEstoque);
                    }

                    itemEstoque.Quantidade -= item.Quantidade * item.FatorEstoqueUnitario;
                }
            }

            foreach (var item in itensBancoDados)
            {
                var ingredientes = _produtoRepository.RecuperarIngredientesPorProdutoId(item.ProdutoId);

                if (ingredientes.Any())
                {
                    foreach (var ingrediente in ingredientes)
                    {
                        var itemEstoque = itensEstoque.FirstOrDefault(x => x.ProdutoId == ingrediente.ProdutoIngredienteId);

                        if (itemEstoque == null)
                        {
                            itemEstoque = new ItemEstoqueAuxiliar() { ProdutoId = ingrediente.ProdutoIngredienteId, Quantidade = 0 };
                            itensEstoque.Add(itemEstoque);
                        }

                        // A saved item gives its stock back with the same formula, so an unchanged
                        // line cancels out to zero.
                        itemEstoque.Quantidade += item.Quantidade * ingrediente.Quantidade * item.FatorEstoqueUnitario;
                    }
                }
                else
                {
                    var itemEstoque = itensEstoque.FirstOrDefault(x => x.ProdutoId == item.ProdutoId);

                    if (itemEstoque == null)
                    {
                        itemEstoque = new ItemEstoqueAuxiliar() { ProdutoId = item.ProdutoId, Quantidade = 0 };
                        itensEstoque.Add(itemEstoque);
                    }

                    itemEstoque.Quantidade += item.Quantidade * item.FatorEstoqueUnitario;
                }
            }

            // For example, a product saved at 5 and edited to 3 nets −3 + 5 = +2, so 2 units go
            // back to stock. A product present only in the edited list nets negative and is
            // removed.
            foreach (var item in itensEstoque)
            {
                // Products whose net is zero are skipped, so their stock rows are not read.
                if (item.Quantidade != 0)
                {
                    var estoque = _produtoRepository.RecuperarEstoquePorProdutoId(item.ProdutoId, LoginCache.Empresa.Id);
                    estoque.AdicionarNoEstoque(item.Quantidade);
                    _produtoRepository.AtualizarEstoque(estoque);
                }
            }

            // The header client, seller and totals are taken from the command as sent.
            venda.TrocarClienteId(message.ClienteId);
            venda.TrocarFuncionarioId(message.FuncionarioId);
            venda.AtualizarTotalProdutos(message.TotalProdutos);
            venda.AtualizarTotalDesconto(message.TotalDesconto);
            venda.AtualizarTotalAcrescimo(message.TotalAcrescimo);
            venda.AtualizarTotalLiquido(message.TotalLiquido);

            // Every saved item is deleted after being re-read by id, and the new list is inserted
            // fresh.
            itensBancoDados.ForEach(x => _repository.EliminarVendaItem(_repository.RecuperarVendaItemPorId(x.Id)));

            var index = 0;

            foreach (var item in message.Itens)
            {
                index++;
                // New items get new Guids, no item seller, and positions renumbered from 1, so
                // item ids change on every edit.
                var vendaItem = new VendaItem(Guid.NewGuid(), item.ProdutoId, venda.Id, null, item.Quantidade, item.Preco, item.TotalBruto, item.TotalDesconto, item.TotalAcrescimo,
                                             item.TotalLiquido, item.Tributo, item.AliquotaIcms, item.PisCofinsCst, item.PrecoCusto * item.FatorEstoqueUnitario, item.FatorEstoqueUnitario, index);

                if (!string.IsNullOrEmpty(item.Observacao))
                {
                    vendaItem.Observacao = new VendaItemObservacao(vendaItem.Id, item.Observacao);
                }


                _repository.InserirVendaItem(vendaItem);
            }
            #region ATUALIZAR OBSERVAÇÃO

            var observacao = _repository.RecuperarVendaObservacaoPorVendaId(venda.Id);

            if (!string.IsNullOrEmpty(message.Observacao)) 
            {
                if (observacao == null)
                {
                    _repository.InserirVendaObservacao(new VendaObservacao(venda.Id, message.Observacao));
                }
                else
                {
                    _repository.AtualizarVendaObservacao(new VendaObservacao(venda.Id, message.Observacao));
                }
            }
            else
            {
                if(observacao != null)
                    _repository.EliminarVendaObservacao(observacao);
            }

            #endregion

            // Saves the header changes before the financial rebuild below.
            _repository.Atualizar(venda);

            // For an effectivated sale, all values of the efetivação's financial record are
            // deleted and recreated to match the edited totals.
            if(venda.Efetivacao != null)
            {
                var financeiro = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(venda.Efetivacao.LancamentoId).FirstOrDefault();

                DateTime? dataVencimento = null;

                // ELIMINA VALOR DO FINANCEIRO
                foreach (var valor in financeiro.FinanceiroValores)
                {
                    // Remembers a term due date from the deleted values, the last one found, to
                    // reuse for new term values.
                    if (valor.ValorEspecie == EEspecieValor.Prazo) dataVencimento = valor.DataVencimento;

                    _financeiroRepository.EliminarFinanceiroValor(valor);
                }

                #region INSERINDO VALOR DE MARKETPLACE
                // A marketplace sale gets three term values due MediaDiasRecebivel days from
                // today: the net total, freight and commission, computed as in InserirVenda. For
                // example, 250.00 at 12% gives 30.00 of commission.
                if(venda.VendaMarketPlace != null)
                {
                    var marketPlace = _marketPlaceRepository.RecuperarPorId(venda.VendaMarketPlace.MarketPlaceId);
                    var comissaoValor = Math.Round((message.TotalLiquido * marketPlace.Comissao / 100), 2);
                    var freteValor = message.FreteMarketPlace == 0 ? message.Itens.Sum(x => x.Quantidade) * marketPlace.TaxaUnitaria : message.FreteMarketPlace;

                    _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasPrazoId(), DateTime.Today.AddDays(marketPlace.MediaDiasRecebivel), "1/1",
                                message.TotalLiquido, message.TotalLiquido, EEspecieConta.Marketplace, EEspecieValor.Prazo));

                    _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, marketPlace.FreteContaGrupoId, DateTime.Today.AddDays(marketPlace.MediaDiasRecebivel), "1/1",
                        freteValor, freteValor, EEspecieConta.Marketplace, EEspecieValor.Prazo));

                    _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, marketPlace.ComissaoContaGrupoId, DateTime.Today.AddDays(marketPlace.MediaDiasRecebivel), "1/1",
                        comissaoValor, comissaoValor, EEspecieConta.Marketplace, EEspecieValor.Prazo));
                }
                else
                {
                    // INSERE VALOR NO FINANCEIRO
                    byte sequencia = 0;

                    // Recreates one value per payment in the command, according to its type.
                    foreach (var domainValor in message.Valores)
                    {
                        if (domainValor is FinanceiroValorPrazoCommand)
                        {
                            // With no remembered term date, the term value falls due one month
                            // after the financial record's Lancamento date.
                            if (!dataVencimento.HasValue) dataVencimento = financeiro.Lancamento.DataLancamento.AddMonths(1);

                            _financeiroRepository.InserirFinanceiroValor(new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasPrazoId(), dataVencimento.Value, "1/1", domainValor.Valor,
                                domainValor.Saldo, EEspecieConta.ContasReceber, EEspecieValor.Prazo));
                        }
                        else if (domainValor is FinanceiroValorCartaoCommand)
                        {
                            // Counts card payments, so the first card is sequence 1 and the second
                            // is 2.
                            sequencia++;
                            var cartao = domainValor as FinanceiroValorCartaoCommand;

                            // One value per installment, each labelled i/N on its card row. For
                            // example, 3 installments give 1/3, 2/3 and 3/3.
                            for (var i = 1; i <= cartao.Parcelas; i++)
                            {
                                var valorfinanceiro = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasCartaoId(), dataVencimento.Value, "1/1",
                                    domainValor.Valor,
                                    domainValor.Saldo, EEspecieConta.ContasReceber, EEspecieValor.Cartao);

                                // A missing transaction date is replaced by the current time.
                                valorfinanceiro.FinanceiroValorCartoes.Add(new FinanceiroValorCartao(Guid.NewGuid(), valorfinanceiro.Id, cartao.AdquirenteMeioId, cartao.CartaoBandeiraId, cartao.TipoCartao, $"{i}/{cartao.Parcelas}",
                                cartao.DataTransacao == null ? DateTime.Now : cartao.DataTransacao.Value, cartao.Nsu, cartao.CodigoAutorizacao, sequencia, cartao.Tef, ""));

                                _financeiroRepository.InserirFinanceiroValor(valorfinanceiro);
                            }
                        }
                        else if (domainValor is FinanceiroValorChequeCommand)
                        {
                            // A cheque keeps its own due date and number and is tied to the cash
                            // opening of the existing financial record.
                            var cheque = domainValor as FinanceiroValorChequeCommand;

                            var valorfinanceiro =
                                    new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasChequeId(), cheque.DataVencimento, cheque.Numero, domainValor.Valor,
                                    domainValor.Saldo, EEspecieConta.ContasReceber, EEspecieValor.Cheque);


                            valorfinanceiro.FinanceiroValorCheque = new FinanceiroValorCheque(valorfinanceiro.Id, cheque.Banco, cheque.Numero, cheque.Emitente,
                                                                new CPFCNPJ(cheque.Cpf), false, EStatusCheque.Empresa, financeiro.CaixaFinanceiro.CaixaAberturaId);

                            _financeiroRepository.InserirFinanceiroValor(valorfinanceiro);
                        }
                        else if (domainValor is FinanceiroValorDinheiroCommand)
                        {
                            // Cash is dated at the Lancamento date with a balance of 0, which
                            // treats it as received.
                            var valorfinanceiroDinheiro = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasVistaId(), financeiro.Lancamento.DataLancamento, "1/1", domainValor.Valor,
                                0, EEspecieConta.ContasReceber, EEspecieValor.Dinheiro);

                            _financeiroRepository.InserirFinanceiroValor(valorfinanceiroDinheiro);
                        }
                        else if (domainValor is FinanceiroValorBancarioCommand)
                        {
                            // A bank payment is stored as a deposit on the given account, marked
                            // as not yet reconciled.
                            var bancario = domainValor as FinanceiroValorBancarioCommand;

                            var valorfinanceiroBancario = new FinanceiroValor(Guid.NewGuid(), financeiro.Id, 1, ContaGrupo.ContaGrupoFatory.VendasVistaId(), financeiro.Lancamento.DataLancamento, "1/1", domainValor.Valor,
                                0, EEspecieConta.ContasReceber, EEspecieValor.Deposito);

                            valorfinanceiroBancario.FinanceiroValorBanco = new FinanceiroValorBanco(valorfinanceiroBancario.Id, bancario.BancoContaId, EStatusBancario.SemConciliacao, "");

                            _financeiroRepository.InserirFinanceiroValor(valorfinanceiroBancario);
                        }
                    }
                }
               
                #endregion
            }

            if (!Commit())
                Rollback();

            #endregion
        }

        /// <summary>
        /// A sale is editable when it is a marketplace sale or has no effectivation. Any other
        /// effectivated sale is refused with the error notification, whether or not its cash
        /// register opening has a closing: the edit callers send no payments to rewrite.
        /// </summary>
        private bool ValidarEdicaoVenda(Venda venda) 
        {
            if (venda.VendaMarketPlace != null) return true;

            if(venda.Efetivacao != null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não é possível editar uma venda efetivada!"));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates numbered tickets so that each sale item has as many tickets as its quantity,
        /// continuing from the company's last ticket number.
        /// </summary>
        public void Handle(GerarFichasVendaCommand message)
        {
            var fichas = _repository.RecuperarFichasPorVendaId(message.VendaId);

            var itens = _repository.ItensVendaPorId(message.VendaId);

            var venda = _repository.BuscarPorId(message.VendaId);

            // The counter belongs to the sale's company, not to the logged-in company.
            var empresa = _empresaRepository.RecuperarPorId(venda.Lancamento.EmpresaId);

            var proximoId = empresa.UltimaFichaProduto;

            itens.ForEach(x =>
            {
                var itensFicha = fichas.Where(f => f.VendaItemId == x.Id).ToList();

                // Only missing tickets are created, so running the command again adds nothing for
                // items already covered.
                if (itensFicha.Count < x.Quantidade)
                {
                    // For example, with the last number at 100 and an item of 3 units holding 1
                    // ticket, the tickets 101 and 102 are created. A quantity of 2.5 with none
                    // creates 2, because i stops at 2.
                    for (var i = 1; i <= x.Quantidade - itensFicha.Count; i++)
                    {
                        proximoId++;

                        _repository.InserirVendaItemFicha(new VendaItemFicha(Guid.NewGuid(), x.Id, proximoId, false));
                    }
                }
            });

            // The counter is saved even when no ticket was created, in which case it is unchanged.
            empresa.AtualizarUltimaFichaProduto(proximoId);
            _empresaRepository.Atualizar(empresa);

            if (!Commit())
                Rollback();
        }

        public void Handle(BaixarVendaItemFichaCommand message)
        {
            var ficha = _repository.RecuperarVendaItemFichaId(message.VendaItemFichaId);

            if (ficha.Baixada)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Atenção!! A ficha já utilizada, não liberar o item."));
            }
            // Marks the ticket as used, and AtualizarFicha persists that state.
            ficha.Baixar();

            _repository.AtualizarFicha(ficha);

            if (!Commit())
                Rollback();
        }

        public void Handle(InserirEntregaVendaCommand message)
        {
            // Works as an upsert keyed by sale: a sale without a delivery gets one inserted, and a
            // sale with one gets it updated with a new object holding the same values.
            if (_entregaRepository.RecuperarPorVendaId(message.VendaId) == null)
            {
                _entregaRepository.Inserir(new VendaEntrega(message.VendaId, message.Entrega.Logradouro, message.Entrega.Numero, message.Entrega.Complemento, message.Entrega.Bairro,
                        message.Entrega.CidadeId, message.Entrega.Cep, message.Entrega.Telefone,
                        message.Entrega.ValorEntrega, message.Entrega.Observacao));
            }
            else
            {
                _entregaRepository.Atualizar(new VendaEntrega(message.VendaId, message.Entrega.Logradouro, message.Entrega.Numero, message.Entrega.Complemento, message.Entrega.Bairro,
                        message.Entrega.CidadeId, message.Entrega.Cep, message.Entrega.Telefone,
                        message.Entrega.ValorEntrega, message.Entrega.Observacao));
            }

            if (!Commit())
                Rollback();
        }

        public void Handle(RegistrarMotoboyEntregaCommand message)
        {
            // The delivery must already exist, because the courier is set without a null check.
            var entrega = _entregaRepository.RecuperarPorVendaId(message.VendaId);

            entrega.RegistrarMotoboy(message.MotoboyId);

            _entregaRepository.Atualizar(entrega);

            if (!Commit())
                Rollback();
        }

        public void Handle(RemoverEnderecoEntregaVendaCommand message)
        {
            var entrega = _entregaRepository.RecuperarPorVendaId(message.VendaId);

            // A sale without a delivery returns without committing.
            if (entrega == null)
                return;

            _entregaRepository.Eliminar(entrega);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Replaces the financial record of an effectivated sale with one built from the new
        /// payments. It keeps the efetivação Lancamento, the history text and the cash opening, and
        /// gives term values new duplicate codes. No change line is added here.
        /// </summary>
        public void Handle(TrocarFormaPagamentoCommand message)
        {
            var venda = _repository.BuscarPorId(message.VendaId);

            // ATUALIZA VENDA
            venda.TrocarClienteId(message.ClienteId);

            // RECUPERA FINANCEIRO ATUAL E REMOVE
            var financeiro = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(venda.Efetivacao.LancamentoId).FirstOrDefault();

            // The new client's person becomes the owner of the rebuilt financial record.
            var cliente = _clienteRepository.RecuperarPorId(message.ClienteId);

            // INSERE NOVO FINANCEIRO 

            var financeiroAtualizado = Valores.Entities.Financeiro.FinanceiroFactory.NovoFinanceiro(venda.Efetivacao.LancamentoId, cliente.PessoaId, financeiro.Historico,
                    ETipoConta.Receita, venda.Cupom, message.Valores, caixaAberturaId: financeiro.CaixaFinanceiro.CaixaAberturaId);

            var empresaRepositorioDuplicata = _empresaRepository.RecuperarTrackingPorId(LoginCache.Empresa.Id);

            // New duplicate codes are drawn from the logged-in company's counter, one per term
            // value.
            foreach (var valorPrazo in financeiroAtualizado.FinanceiroValores.Where(x => x.ValorEspecie == EEspecieValor.Prazo))
            {
                valorPrazo.FinanceiroValorDuplicata = new Valores.Entities.FinanceiroValorDuplicata(valorPrazo.Id, empresaRepositorioDuplicata.IncrementarCodigoDuplicata());
            }

            _empresaRepository.Atualizar(empresaRepositorioDuplicata);

            financeiroAtualizado.CaixaFinanceiro = new CaixaFinanceiro(financeiro.CaixaFinanceiro.CaixaAberturaId, financeiroAtualizado.Id);

            // The old record is removed before the new one is inserted, and both are written by
            // the same Commit.
            _financeiroRepository.Eliminar(financeiro);

            _financeiroRepository.Inserir(financeiroAtualizado);

            if (!Commit())
                Rollback();
        }

        public void Handle(EstornarEfetivacaoVendaCommand message)
        {
            EstornarEfetivacao(message.VendaId);
        }

        /// <summary>
        /// Reverses an efetivação by deleting its Lancamento, its first financial record and the
        /// efetivação row, all inside one transaction.
        /// </summary>
        private void EstornarEfetivacao(Guid vendaId)
        {
            var efetivacao = _repository.RecuperarEfetivacaoPorVendaId(vendaId);

            try
            {
                BeginTransaction();

                if (efetivacao == null)
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", "Venda não efetivada!"));
                    // This return is inside the try, so the finally block still runs Commit.
                    return;
                }

                var financeiro = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(efetivacao.LancamentoId).FirstOrDefault();

                var lancamento = _lancamentoRepository.RecuperarPorId(efetivacao.LancamentoId);

                // The Lancamento and the financial record are each deleted only when found. The
                // efetivação row is always removed.
                if (lancamento != null)
                    _lancamentoRepository.Eliminar(lancamento);

                if (financeiro != null)
                    _financeiroRepository.Eliminar(financeiro);

                _repository.EliminarEfetivacao(efetivacao);
            }
            catch (Exception e)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível estornar a efetivação da venda!" + Strings.CrLf() + "Mensagem: " + e.Message));
            }
            finally
            {
                if (!Commit())
                    Rollback();
            }
        }

        public void Handle(VendaTrocarFilialCommand message)
        {
            // The old branch is read from the sale's Lancamento before TrocarEmpresaId changes it.
            var venda = _repository.BuscarPorId(message.VendaId);

            var itensBanco = _repository.ItensVendaPorId(message.VendaId);

            // Moving a sale to another branch returns each item's quantity to the old branch's
            // stock and takes it from the new one. Both stock rows must already exist, and
            // quantities use the stock factor and ingredients as the sale did.
            foreach (var item in itensBanco)
            {
                var ingredientes = _produtoRepository.RecuperarIngredientesPorProdutoId(item.ProdutoId);
                // Items are not grouped, so a product on two lines, or an ingredient shared by two
                // products, is moved once per line.
                var movimentos = ingredientes.Any()
                    ? ingredientes.Select(x => new ItemEstoqueAuxiliar { ProdutoId = x.ProdutoIngredienteId, Quantidade = x.Quantidade * item.Quantidade * item.FatorEstoqueUnitario }).ToList()
                    : new List<ItemEstoqueAuxiliar> { new ItemEstoqueAuxiliar { ProdutoId = item.ProdutoId, Quantidade = item.Quantidade * item.FatorEstoqueUnitario } };

                foreach (var movimento in movimentos)
                {
                    // DEVOLVE O ITEM ATUAL
                    var estoqueAtual = _produtoRepository.RecuperarEstoquePorProdutoId(movimento.ProdutoId, venda.Lancamento.EmpresaId);
                    // For example, an item of 2 units at factor 6 gives 12 back to the old branch
                    // and then takes 12 from the new branch.
                    estoqueAtual.AdicionarNoEstoque(movimento.Quantidade);
                    _produtoRepository.AtualizarEstoque(estoqueAtual);

                    // INSERE O ESTOQUE NO DEPOSITO SOLICITADO
                    estoqueAtual = _produtoRepository.RecuperarEstoquePorProdutoId(movimento.ProdutoId, message.EmpresaId);
                    estoqueAtual.RemoverDoEstoque(movimento.Quantidade);
                    _produtoRepository.AtualizarEstoque(estoqueAtual);
                }
            }

            // The company is changed only after every stock move, because the old-branch reads
            // above depend on the current EmpresaId.
            venda.Lancamento.TrocarEmpresaId(message.EmpresaId);

            _lancamentoRepository.Atualizar(venda.Lancamento);

            if (!Commit())
                Rollback();
        }

        #region CLASSES AUXILIARES

        /// <summary>
        /// A scratch row pairing a product or ingredient with a quantity in stock units, that is,
        /// already multiplied by the stock factor.
        /// </summary>
        public class ItemEstoqueAuxiliar
        {
            public Guid ProdutoId { get; set; }

            /// <summary>
            /// In EditarVenda the sign carries the direction: negative takes stock away and
            /// positive returns it. Elsewhere it is always the amount to move.
            /// </summary>
            public decimal Quantidade { get; set; }

            public List<ItemEstoqueAuxiliar> ItemEstoque { get; set; }
        }

        #endregion
    }
}
