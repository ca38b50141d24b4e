/*
 * Handles sales for the application layer. Writes (insert, pre-sale, edit, finalize, delete,
 * customer or branch change, delivery and ticket actions) become domain commands sent through
 * _bus, and nothing is returned to the caller. Reads query the sale repository, plus the customer,
 * employee, product, financial and acquirer repositories, and build view models for display,
 * printing and reports. IniciarEfetivacao builds the VendaEfetivacaoViewModel type that Efetivar
 * takes. Efetivar adds the acquirer data to the card payments and then sends the finalize command.
 * Several methods read the shared LoginCache for the current cash register id, the company id and
 * the company's release passwords.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.Services.Valores;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Pedido.Enums;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Enums;
using FluentValidation.Results;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Valores.Repositories;
using System.ComponentModel.DataAnnotations;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using Include.Core.Helper;
using Include.Core.Utils;
using DRAMEREL.Domain;
using DRAMEREL.Domain.Pedido.Entities;
using Venda = DRAMEREL.Domain.Pedido.Entities.Venda;
using DRAMEREL.ApplicationService.ViewModels.Caixa;

namespace DRAMEREL.ApplicationService.Services.Pedido
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, so every method works only from
    /// its arguments, the repositories and LoginCache.
    /// </summary>
    public class VendaApplicationService : IVendaApplicationService
    {
        /// <summary>
        /// Sale repository: loads a sale by id, its item rows, tickets and optical prescription,
        /// and runs the sales report and register listings.
        /// </summary>
        private IVendaRepository _repository;
        private IEntregaRepository _entregaRepository;
        private readonly IClienteRepository _clienteRepository;
        private readonly IFuncionarioRepository _funcionarioRepository;
        private IBus _bus;
        private readonly IMapper _mapper;
        private readonly IFinanceiroRepository _financeiroRepository;
        private readonly IAdquirenteRepository _adquirenteRepository;
        private readonly IProdutoRepository _produtoRepository;
        private readonly IProdutoGrupoRepository _produtoGrupoRepository;

        /// <summary>
        /// Stores each injected dependency as given, with no null checks, so a missing registration
        /// only shows up when a method first uses that field.
        /// </summary>
        public VendaApplicationService(IEntregaRepository entregaRepository,
            IProdutoGrupoRepository produtoGrupoRepository,
            IProdutoRepository produtoRepository,
            IAdquirenteRepository adquirenteRepository,
            IFinanceiroRepository financeiroRepository,
            IFuncionarioRepository funcionarioRepository,
            IClienteRepository clienteRepository,
            IMapper mapper, IBus bus, IVendaRepository repository)
        {
            _entregaRepository = entregaRepository;
            _financeiroRepository = financeiroRepository;
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
            _clienteRepository = clienteRepository;
            _funcionarioRepository = funcionarioRepository;
            _adquirenteRepository = adquirenteRepository;
            _produtoRepository = produtoRepository;
            _produtoGrupoRepository = produtoGrupoRepository;
        }

        /// <summary>
        /// VendaMapper builds the insert command and is handed the bus, the acquirer repository and
        /// the mapper. This method only forwards the result to the bus, unlike InserirPrevenda,
        /// which builds its command here.
        /// </summary>
        public void Inserir(VendaViewModel venda)
        {
            _bus.SendCommand(VendaMapper.CommandFromViewModel(_bus, _adquirenteRepository, _mapper, venda));
        }

        /// <summary>
        /// Copies the stored sale's identity and totals into the finalize form. The observation
        /// uses ?. and becomes null when the sale has none, but CpfCnpj and Lancamento are
        /// dereferenced directly, so they must be loaded with the sale.
        /// </summary>
        public VendaEfetivacaoViewModel IniciarEfetivacao(Guid vendaId)
        {
            var venda = _repository.BuscarPorId(vendaId);
            return new VendaEfetivacaoViewModel
            {
                VendaId = venda.Id,
                ClienteId = venda.ClienteId,
                FuncionarioId = venda.FuncionarioId,
                Observacao = venda.VendaObservacao?.Observacao,
                TotalProduto = venda.TotalProdutos,
                TotalDesconto = venda.TotalDesconto,
                TotalAcrescimo = venda.TotalAcrescimo,
                CpfCnpj = venda.CpfCnpj.Documento,
                DataLancamento = venda.Lancamento.DataLancamento
            };
        }

        /// <summary>
        /// The command takes the cash register id from LoginCache rather than from the form, so the
        /// caller must have a register context set before finalizing.
        /// </summary>
        public void Efetivar(VendaEfetivacaoViewModel efetivacao)
        {
            EfetivarVendaCommand command = new EfetivarVendaCommand(LoginCache.CaixaId, efetivacao.VendaId, efetivacao.ClienteId, efetivacao.FuncionarioId, efetivacao.Observacao, efetivacao.TotalDesconto);
            // Only POS and TEF card payments need acquirer data. Cash, cheque, term and deposit
            // payments pass through unchanged.
            var resultCartoes = efetivacao.Pagamentos.Where(x => x.TipoPagamento == ETipoPagamento.CartaoPos || x.TipoPagamento == ETipoPagamento.CartaoTef);

            // Each card payment's Cartao.Adquirente is set from the acquirer found by its
            // AdquirenteMeioId. This must happen before the payments are converted below so that
            // the conversion sees the acquirer.
            if (resultCartoes != null)
                foreach (var resultCartao in resultCartoes)
                    resultCartao.Cartao.Adquirente = _mapper.Map<AdquirenteViewModel>(_adquirenteRepository.RecuperarAdquirentePorMeioId(resultCartao.Cartao.AdquirenteMeioId));

            // FinanceiroFactory turns the whole payment list, card and non-card alike, into
            // financial value commands that travel inside the finalize command.
            command.AdicionarFinanceiroValor(FinanceiroFactory.PagamentoViewModelToFinanceiroValorCommand(efetivacao.Pagamentos));
            _bus.SendCommand(command);
        }

        /// <summary>
        /// Passes straight through to the repository and lists the sales recorded under one cash
        /// register opening.
        /// </summary>
        public List<VendaRealizadaViewCommand> VendasRealizadasCaixa(Guid aberturaId)
        {
            return _repository.VendasRealizadasCaixa(aberturaId);
        }

        /// <summary>
        /// Passes straight through to the repository. Pre-sales are filtered by the byte company id
        /// given by the caller, not by LoginCache.
        /// </summary>
        public List<VendaRealizadaViewCommand> PrevendasPendentesPorEmpresaId(byte empresaId)
        {
            return _repository.PrevendasPendentesPorEmpresaId(empresaId);
        }

        /// <summary>
        /// Has three exits that share the same sale fields. A sale without Efetivacao and a
        /// finalized sale with no financial records both get zero payment amounts. Only a finalized
        /// sale with records gets per-species totals.
        /// </summary>
        public VendaVisualizaViewModel VisualizarVenda(Guid vendaId)
        {
            var venda = _repository.BuscarPorId(vendaId);
            if (venda.Efetivacao != null)
            {
                var financeiros = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(venda.Efetivacao.LancamentoId);
                // A finalized sale can still have no financial records for its launch id, and this
                // branch keeps the indexing of financeiros[0] below from running on an empty list.
                if (!financeiros.Any())
                {
                    return new VendaVisualizaViewModel
                    {
                        ClienteId = venda.ClienteId,
                        FuncionarioId = venda.FuncionarioId,
                        DataLancamento = venda.Lancamento.DataLancamento,
                        LancamentoId = venda.LancamentoId,
                        TotalProdutos = venda.TotalProdutos,
                        TotalDesconto = venda.TotalDesconto,
                        TotalLiquido = venda.TotalLiquido,
                        TotalAcrescimo = venda.TotalAcrescimo,
                        Cupom = venda.Cupom,
                        VendaId = venda.Id,
                        PagamentoCartao = 0.0M,
                        PagamentoCheque = 0.0M,
                        PagamentoDinheiro = 0.0M,
                        PagamentoPrazo = 0.0M,
                        Observacao = venda.VendaObservacao?.Observacao,
                        PagamentoBancario = 0.0M
                    };
                }
                // Only the first financial record is read. Its values are grouped by owning launch
                // and the first group is taken, and each column sums only its own species.
                // Example: Dinheiro 50, Cartao 30, Dinheiro 20 gives Dinheiro 70, Cartao 30 and
                // zero elsewhere. Deposito values feed the Bancario column.
                var financeiroValores = (financeiros[0].FinanceiroValores).GroupBy(p => p.Financeiro.LancamentoId)
                    .Select(valor => new
                    {
                        Dinheiro = valor.Sum(x => x.ValorEspecie == EEspecieValor.Dinheiro ? x.Valor : 0.0M),
                        Cheque = valor.Sum(x => x.ValorEspecie == EEspecieValor.Cheque ? x.Valor : 0.0M),
                        Cartao = valor.Sum(x => x.ValorEspecie == EEspecieValor.Cartao ? x.Valor : 0.0M),
                        Prazo = valor.Sum(x => x.ValorEspecie == EEspecieValor.Prazo ? x.Valor : 0.0M),
                        Bancario = valor.Sum(x => x.ValorEspecie == EEspecieValor.Deposito ? x.Valor : 0.0M)
                    })
                    .FirstOrDefault();
                return new VendaVisualizaViewModel
                {
                    ClienteId = venda.ClienteId,
                    FuncionarioId = venda.FuncionarioId,
                    DataLancamento = venda.Lancamento.DataLancamento,
                    LancamentoId = venda.LancamentoId,
                    TotalProdutos = venda.TotalProdutos,
                    TotalDesconto = venda.TotalDesconto,
                    TotalLiquido = venda.TotalLiquido,
                    TotalAcrescimo = venda.TotalAcrescimo,
                    Cupom = venda.Cupom,
                    VendaId = venda.Id,
                    PagamentoCartao = financeiroValores.Cartao,
                    PagamentoCheque = financeiroValores.Cheque,
                    PagamentoDinheiro = financeiroValores.Dinheiro,
                    PagamentoPrazo = financeiroValores.Prazo,
                    Observacao = venda.VendaObservacao?.Observacao,
                    PagamentoBancario = financeiroValores.Bancario
                };
            }

            // Reached when the sale has no Efetivacao, so no payment split exists and every
            // payment amount is zero.
            return new VendaVisualizaViewModel
            {
                ClienteId = venda.ClienteId,
                FuncionarioId = venda.FuncionarioId,
                DataLancamento = venda.Lancamento.DataLancamento,
                LancamentoId = venda.LancamentoId,
                TotalProdutos = venda.TotalProdutos,
                TotalDesconto = venda.TotalDesconto,
                TotalLiquido = venda.TotalLiquido,
                TotalAcrescimo = venda.TotalAcrescimo,
                Cupom = venda.Cupom,
                VendaId = venda.Id,
                PagamentoCartao = 0.0M,
                PagamentoCheque = 0.0M,
                PagamentoDinheiro = 0.0M,
                PagamentoPrazo = 0.0M,
                Observacao = venda.VendaObservacao?.Observacao,
                PagamentoBancario = 0.0M
            };
        }

        /// <summary>
        /// Builds the printable sale: header data, items, delivery, and the payment lines taken
        /// from the financial record when the sale is finalized.
        /// </summary>
        public VendaImpressaoViewModel ImpressaoVenda(Guid vendaId)
        {
            var venda = _repository.BuscarPorId(vendaId);
            var model = new VendaImpressaoViewModel();
            model.VendaId = vendaId;

            // Guid.Empty marks a sale without a customer, and then Cliente stays unset instead of
            // querying the repository.
            if (venda.ClienteId != Guid.Empty)
                model.Cliente = _mapper.Map<ClienteViewModel>(_clienteRepository.RecuperarPorId(venda.ClienteId));

            model.DataLancamento = venda.Lancamento.DataLancamento;
            // The employee lookup is dereferenced at once, so every printed sale needs an existing
            // FuncionarioId.
            model.FuncionarioNome = _funcionarioRepository.ProcurarPorID(venda.FuncionarioId).Nome;
            model.Veiculo = _mapper.Map<VendaVeiculoViewModel>(venda.Veiculo);
            // Items come from ProdutosVendaId, which builds them from the sale's own item rows,
            // not from current product data.
            model.Itens = ProdutosVendaId(vendaId);
            model.Observacao = venda.VendaObservacao?.Observacao;


            model.Entrega = _mapper.Map<VendaEntregaViewModel>(_entregaRepository.RecuperarPorVendaId(vendaId));

            // When the model shows a surcharge, each item's surcharge is folded into its unit
            // price and then zeroed, so the printout carries it inside the price. Example:
            // TotalBruto 20, TotalAcrescimo 4, Quantidade 2 gives Preco 12.
            if (model.TotalAcrescimo > 0)
            {
                foreach (var item in model.Itens)
                {
                    item.Preco = (item.TotalAcrescimo + item.TotalBruto) / item.Quantidade;
                    item.TotalAcrescimo = 0;
                }
            }

            // Payment lines are printed only for finalized sales, since only they have a launch to
            // look up financial records by.
            if (venda.Efetivacao != null)
            {
                var financeiros = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(venda.Efetivacao.LancamentoId);
                var financeiroValores = new List<PagamentoViewModel>();
                // Take(1) limits printing to the first financial record. Each value becomes a
                // payment of the matching type, Cartao always prints as CartaoPos, and any species
                // other than Dinheiro, Prazo, Cartao or Cheque becomes Deposito.
                foreach (var financeiro in financeiros.Take(1).SelectMany(f => f.FinanceiroValores))
                {
                    PagamentoViewModel pagamento;
                    switch (financeiro.ValorEspecie)
                    {
                        case EEspecieValor.Dinheiro:
                            pagamento = new(ETipoPagamento.Dinheiro);
                            break;
                        case EEspecieValor.Prazo:
                            pagamento = new(ETipoPagamento.Prazo);
                            break;
                        case EEspecieValor.Cartao:
                            pagamento = new(ETipoPagamento.CartaoPos);
                            break;
                        case EEspecieValor.Cheque:
                            pagamento = new(ETipoPagamento.Cheque);
                            break;
                        default:
                            pagamento = new(ETipoPagamento.Deposito);
                            break;
                    }
                    pagamento.Valor = financeiro.Valor;
                    financeiroValores.Add(pagamento);
                }
                // Only one cash entry is printed. A positive net total keeps the first positive
                // cash value, and a zero or negative total keeps the first negative one. Example:
                // total 100 with cash 120 and -20 prints only 120. If no value has the needed
                // sign, no cash line is added.
                var dinheiro = financeiroValores.Where(x => x.TipoPagamento == ETipoPagamento.Dinheiro);
                if (dinheiro.Any())
                {
                    PagamentoViewModel? result = null;
                    if (venda.TotalLiquido > 0)
                        result = dinheiro.FirstOrDefault(x => x.Valor > 0);
                    else
                        result = dinheiro.FirstOrDefault(x => x.Valor < 0);

                    if(result != null)
                        model.Pagamentos.Add(result);
                }
                // Non-cash payments are summed per payment type. Example: Prazo 30 and Prazo 20
                // print as one Prazo line of 50.
                foreach (var meioRecebimento in financeiroValores.Where(x => x.TipoPagamento != ETipoPagamento.Dinheiro)
                .GroupBy(x => x.TipoPagamento).Select(x => new { x.Key, Valor = x.Sum(p => p.Valor) }))
                {
                    model.Pagamentos.Add(new(meioRecebimento.Key)
                    {
                        Valor = meioRecebimento.Valor
                    });
                }
            }

            return model;
        }

        /// <summary>
        /// Builds item view models from the repository's item rows alone, without loading the
        /// product. item.Preco fills all three price arguments, and the fiscal arguments are fixed
        /// values (EFiscalTributo.Isento, empty text, 0). RetornaVendaPorId instead fills these
        /// from product, stock and group data.
        /// </summary>
        public List<VendaItemViewModel> ProdutosVendaId(Guid vendaId)
        {
            var itensVenda = new List<VendaItemViewModel>();
            var produtos = _repository.ItensVendaPorId(vendaId);
            foreach (var item in produtos)
            {
                // Surcharge, observation and stock factor are set after construction and keep the
                // values stored on the sale item.
                itensVenda.Add(new VendaItemViewModel(item.ProdutoId, vendaId, null, item.CodigoBarra, item.Sku, item.NomeProduto, item.Quantidade,
                    item.Preco, item.Preco, item.Preco, item.TotalDesconto, EFiscalTributo.Isento, "", 0.0M, item.PrecoCusto, item.CodigoAnp,
                    item.BalancaIntegracao, false, false, false, "", item.Ncm, item.CodigoProduto)
                {
                    Observacao = item.Observacao,
                    TotalAcrescimo = item.TotalAcrescimo,
                    FatorEstoqueUnitario = item.FatorEstoqueUnitario
                });
            }

            return itensVenda;
        }

        /// <summary>
        /// Sends only the sale id. Whatever deletion involves is decided by the command's handler.
        /// </summary>
        public void Eliminar(Guid vendaId)
        {
            _bus.SendCommand(new EliminarVendaCommand(vendaId));
        }

        /// <summary>
        /// Release passwords are compared with the logged-in company's settings. The due-date
        /// grace case checks the grace/overdue password; every other release type, the customer
        /// limit case included, checks the limit-exceeded password.
        /// </summary>
        public bool VendaLiberacao(VendaLiberacaoViewModel liberacao)
        {
            // Uses string ==, an ordinal, case-sensitive comparison. A null Senha matches only a
            // null company setting.
            if (liberacao.Liberacao == EVendaLiberacao.CarenciaVencimento)
            {
                return liberacao.Senha == LoginCache.Empresa.SenhaLiberacaoVendaCarenciaAtraso;
            }
            if (liberacao.Liberacao == EVendaLiberacao.LimiteCliente)
            {
                return liberacao.Senha == LoginCache.Empresa.SenhaLiberacaoVendaLimiteExcedido;
            }

            return liberacao.Senha == LoginCache.Empresa.SenhaLiberacaoVendaLimiteExcedido;
        }

        /// <summary>
        /// Sends the sale id and the new customer id. This service does no check on the customer.
        /// </summary>
        public void TrocarClienteVenda(TrocarClienteVendaViewModel trocarCliente)
        {
            _bus.SendCommand(new VendaTrocarClienteCommand(trocarCliente.VendaId, trocarCliente.ClienteId));
        }

        /// <summary>
        /// Maps the form to an insert command and marks it as a pre-sale. It then adds the optional
        /// delivery address and the items before sending the command.
        /// </summary>
        public void InserirPrevenda(VendaViewModel venda)
        {
            var insertCommand = _mapper.Map<InserirVendaCommand>(venda);
            insertCommand.AlterarParaPreVenda();
            if (venda.Entrega != null)
                insertCommand.EnderecoEntrega = new(venda.Entrega.Logradouro, venda.Entrega.Numero,
                    venda.Entrega.Complemento, venda.Entrega.Bairro, venda.Entrega.CidadeId, venda.Entrega.Cep,
                    venda.Entrega.ValorEntrega, venda.Entrega.Telefone, venda.Entrega.Observacao);
            // Items are added only after mapping, because each one takes insertCommand.Id as its
            // sale id. Each item also gets a fresh Guid rather than an id from the form.
            foreach (var produtoAdicionar in venda.Produtos)
            {
                insertCommand.AdicionarProduto(new VendaItemCommand(Guid.NewGuid(), produtoAdicionar.ProdutoId,
                    insertCommand.Id, produtoAdicionar.FuncionarioId, produtoAdicionar.Quantidade, produtoAdicionar.Preco,
                    produtoAdicionar.TotalBruto, produtoAdicionar.TotalDesconto, produtoAdicionar.TotalAcrescimo,
                    produtoAdicionar.TotalLiquido, produtoAdicionar.Tributo, produtoAdicionar.IcmsAliquota,
                    produtoAdicionar.PisCofinsCst, produtoAdicionar.ComandaId, produtoAdicionar.ComandaItemId,
                    produtoAdicionar.PrecoCusto, produtoAdicionar.Observacao,
                    produtoAdicionar.FatorEstoqueUnitario));
            }
            _bus.SendCommand(insertCommand);
        }

        public List<RelatorioVendaViewModel> VendasPorClienteId(Guid clienteId, byte empresaId)
        {
            return _mapper.Map<List<RelatorioVendaViewModel>>(_repository.RelatorioVenda(new(empresaId, null, null, clienteId, null, null, ECanalVendaOrigem.Todos)));
        }

        /// <summary>
        /// Builds the edit command the same way InserirPrevenda builds its insert command. Every
        /// item gets a new Guid, so an edit sends a full item list with fresh item ids rather than
        /// matching the existing items.
        /// </summary>
        public void EditarVenda(VendaViewModel venda)
        {
            var editcommand = _mapper.Map<EditarVendaCommand>(venda);
            foreach (var produtoAdicionar in venda.Produtos)
            {
                editcommand.AdicionarProduto(new VendaItemCommand(Guid.NewGuid(), produtoAdicionar.ProdutoId,
                    editcommand.Id, produtoAdicionar.FuncionarioId, produtoAdicionar.Quantidade, produtoAdicionar.Preco,
                    produtoAdicionar.TotalBruto, produtoAdicionar.TotalDesconto, produtoAdicionar.TotalAcrescimo,
                    produtoAdicionar.TotalLiquido, produtoAdicionar.Tributo, produtoAdicionar.IcmsAliquota,
                    produtoAdicionar.PisCofinsCst, produtoAdicionar.ComandaId, produtoAdicionar.ComandaItemId,
                    produtoAdicionar.PrecoCusto, produtoAdicionar.Observacao,
                    produtoAdicionar.FatorEstoqueUnitario));
            }
            // The address is attached only when the form carries one. This method does not send a
            // removal when Entrega is null; RemoverEntregaVenda does that.
            if (venda.Entrega != null)
                editcommand.EnderecoEntrega = new(venda.Entrega.Logradouro, venda.Entrega.Numero,
                    venda.Entrega.Complemento, venda.Entrega.Bairro, venda.Entrega.CidadeId, venda.Entrega.Cep,
                    venda.Entrega.ValorEntrega, venda.Entrega.Telefone, venda.Entrega.Observacao);
            _bus.SendCommand(editcommand);
        }

        /// <summary>
        /// Rebuilds an editable sale. Marketplace fields are copied when present. Each item keeps
        /// its quantity, price, discount, observation and stock factor from the sale, while codes,
        /// names, tax data and cost come from the current product, its stock for the logged-in
        /// company and its group.
        /// </summary>
        public VendaViewModel RetornaVendaPorId(Guid vendaId)
        {
            Venda venda = _repository.BuscarPorId(vendaId);
            var viewModel = _mapper.Map<VendaViewModel>(venda);
            if (venda.VendaMarketPlace != null)
            {
                viewModel.MarketPlaceId = venda.VendaMarketPlace.MarketPlaceId;
                viewModel.FreteMarketPlace = venda.VendaMarketPlace.TotalTaxa;
                viewModel.NumeroNotaMarketPlace = venda.VendaMarketPlace.NumeroNota;
            }
            var vendaItensViewModel = _repository.ItensVendaPorId(vendaId);
            // Makes two repository calls per item, one for the product and one for its group, so
            // the cost grows with the number of items.
            for (int i = 0; i < vendaItensViewModel.Count; i++)
            {
                Produto produto = _produtoRepository.RecuperarPorId(vendaItensViewModel[i].ProdutoId);
                ProdutoEstoque estoque = produto.Estoques.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                ProdutoGrupo produtoGrupo = _produtoGrupoRepository.RecuperarPorID(produto.ProdutoGrupoId);
                // Both price arguments use the product's price from the Vista price table, not the
                // price stored on the sale item.
                ProdutoTabelaPreco produtoTabelaPreco = produto.ProdutoTabelaPrecos.FirstOrDefault(x => x.TabelaPrecoId == TabelaPreco.Factory.Vista.Id);
                // PisCofinsCstVenda is formatted as two digits, so a value of 1 becomes "01".
                viewModel.AdicionarProduto(new(vendaItensViewModel[i].ProdutoId, vendaId, null, produto.CodigoBarra, produto.Sku,
                                        produto.NomeProduto, vendaItensViewModel[i].Quantidade, vendaItensViewModel[i].Preco,
                                        produtoTabelaPreco.PrecoVenda, produtoTabelaPreco.PrecoVenda, vendaItensViewModel[i].TotalDesconto,
                                        estoque.Tributo, ((int)produto.PisCofinsCstVenda).ToString("00"), estoque.AliquotaIcms, estoque.PrecoCusto,
                                        produto.CodigoAnp, produto.BalancaIntegracao, produtoGrupo.EditaPreco, produtoGrupo.ReceitaOptica,
                                        produtoGrupo.PermiteLancarTotal, produto.UnidadeId, produto.Ncm, produto.CodigoProduto)
                {
                    Observacao = vendaItensViewModel[i].Observacao,
                    FatorEstoqueUnitario = vendaItensViewModel[i].FatorEstoqueUnitario
                });
            }
            // The prescription is looked up by the mapped view model's Id, so the mapper must
            // carry the sale id into it.
            viewModel.ReceitaOptica = _mapper.Map<VendaReceitaOpticaViewModel>(_repository.RecuperarReceitaOpticaPorVendaId(viewModel.Id));
            return viewModel;
        }

        /// <summary>
        /// Passes the filter's fields into the repository's sales report, in the same order as
        /// VendasPorClienteId, and maps the rows to report view models.
        /// </summary>
        public List<RelatorioVendaViewModel> RelatorioVendasRealizadas(ProdutosVendidosFiltroViewModel filtro)
        {
            return _mapper.Map<List<RelatorioVendaViewModel>>(_repository.RelatorioVenda(new(filtro.EmpresaId, filtro.DataInicial, filtro.DataFinal,
                filtro.ClienteId, filtro.FuncionarioId,
                filtro.CidadeId, filtro.CanalOrigem)));
        }

        /// <summary>
        /// Only the ticket id is sent. The rest of the form's fields are not used.
        /// </summary>
        public void BaixarFicha(VendaItemFichaViewModel ficha)
        {
            _bus.SendCommand(new BaixarVendaItemFichaCommand(ficha.Id));
        }

        /// <summary>
        /// Makes one product lookup per ticket, scoped to the logged-in company. The sale, its
        /// launch and its customer are reached through ficha.VendaItem navigation, so the
        /// repository must return them loaded.
        /// </summary>
        public List<VendaItemFichaViewModel> RecuperarFicharPorVendaId(Guid vendaId)
        {
            var fichas = _repository.RecuperarFichasPorVendaId(vendaId);
            var fichasViewModel = new List<VendaItemFichaViewModel>();

            foreach (var ficha in fichas)
            {
                var produto = _produtoRepository.ProcurarPorId(ficha.VendaItem.ProdutoId, LoginCache.Empresa.Id);

                fichasViewModel.Add(new VendaItemFichaViewModel
                {
                    Id = ficha.Id,
                    Codigo = ficha.Codigo.ToString("00000"),
                    Data = ficha.VendaItem.Venda.Lancamento.DataLancamento,
                    NomeProduto = produto.NomeProduto + (ficha.VendaItem.Observacao == null ? "" : Strings.CrLf() + ficha.VendaItem.Observacao.Observacao),
                    ProdutoId = ficha.VendaItem.ProdutoId,
                    Preco = ficha.VendaItem.Preco,
                    Baixada = ficha.Baixada,
                    NomeCliente = ficha.VendaItem.Venda.ClienteId == Guid.Empty ? "" : ficha.VendaItem.Venda.Cliente.Pessoa.Nome,
                    Observacao = ficha.VendaItem.Venda.VendaObservacao?.Observacao
                });
            }

            return fichasViewModel;
        }

        /// <summary>
        /// Sends only the sale id. The handler for GerarFichasVendaCommand decides which tickets
        /// are created.
        /// </summary>
        public void GerarFichasPorVendaId(Guid vendaId)
        {
            _bus.SendCommand(new GerarFichasVendaCommand(vendaId));
        }

        /// <summary>
        /// Flattens the customer's sales into one item list. Sales are ordered newest launch first,
        /// and items follow the repository's order within each sale. Each sale costs one more item
        /// query.
        /// </summary>
        public List<VendaItemHistoricoViewModel> VendasItensPorClienteId(Guid clienteId, byte empresaId)
        {
            var result = new List<VendaItemHistoricoViewModel>();

            foreach (var venda in _repository.RelatorioVenda(new FiltroVendaCommand(empresaId, null, null, clienteId, null, null, ECanalVendaOrigem.Todos)).OrderByDescending(x => x.DataLancamento).ToList())
            {
                foreach (var item in _repository.ItensVendaPorId(venda.VendaId))
                {
                    result.Add(new VendaItemHistoricoViewModel
                    {
                        VendaId = venda.VendaId,
                        DataLancamento = venda.DataLancamento,
                        VendaItemId = item.Id,
                        ProdutoId = item.ProdutoId,
                        NomeFuncionario = venda.FuncionarioNome,
                        NomeProduto = item.NomeProduto,
                        Quantidade = item.Quantidade,
                        PrecoVenda = item.Preco,
                        Total = item.TotalLiquido,
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Prefers the address from the customer's last delivery. Without one, it falls back to the
        /// customer's registered address, and ValorEntrega and Observacao stay at their defaults.
        /// </summary>
        public VendaEntregaViewModel UltimoEnderecoEntregaCliente(Guid clienteId)
        {
            var venda = _entregaRepository.UltimoEnderecoEntregaClienteId(clienteId);
            if (venda != null)
            {
                return new VendaEntregaViewModel
                {
                    Cep = venda.Cep,
                    CidadeId = venda.CidadeId,
                    Complemento = venda.Complemento,
                    Logradouro = venda.Logradouro,
                    Numero = venda.Numero,
                    ValorEntrega = venda.ValorEntrega,
                    Observacao = venda.Observacao,
                    Bairro = venda.Bairro,
                    Telefone = venda.Telefone
                };
            }
            var cliente = _clienteRepository.RecuperarPorId(clienteId);
            return new VendaEntregaViewModel
            {
                Cep = cliente.Pessoa.Cep,
                Bairro = cliente.Pessoa.Bairro,
                CidadeId = cliente.Pessoa.CidadeId,
                Complemento = cliente.Pessoa.Complemento,
                Logradouro = cliente.Pessoa.Logradouro,
                Numero = cliente.Pessoa.Numero,
                Telefone = cliente.Pessoa.Telefone
            };
        }

        /// <summary>
        /// VendaMapper converts the view model into the address command part, and the command pairs
        /// it with the sale id.
        /// </summary>
        public void InserirEntregaVenda(Guid vendaId, VendaEntregaViewModel entrega)
        {
            var entregaCommand = new InserirEntregaVendaCommand(vendaId, VendaMapper.MapperEnderecoEntregaCommand(entrega));
            _bus.SendCommand(entregaCommand);
        }

        /// <summary>
        /// Sends only the sale id, so every delivery address data for the sale is left to the
        /// handler to remove.
        /// </summary>
        public void RemoverEntregaVenda(Guid vendaId)
        {
            _bus.SendCommand(new RemoverEnderecoEntregaVendaCommand(vendaId));
        }

        /// <summary>
        /// Moves the sale to another company given by its byte id. This service does no check on
        /// the target company.
        /// </summary>
        public void TransferirVendaOutraFilial(Guid vendaId, Byte empresaId)
        {
            _bus.SendCommand(new VendaTrocarFilialCommand(vendaId, empresaId));
        }
    }
}
