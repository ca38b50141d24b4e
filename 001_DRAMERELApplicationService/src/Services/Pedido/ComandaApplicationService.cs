/*
 * Application service for comandas (order tabs). It turns view models into commands sent on the
 * bus, and builds view models from repository reads. Every write goes out through
 * `_bus.SendCommand`. A missing pre-payment name is reported by raising a `DomainNotification`
 * instead of sending anything. Product lookups for the sale and display views use the company in
 * `LoginCache` and the `Vista` price table. The print builders split comanda or sale items into
 * print jobs according to the printer that each product group is mapped to.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Movimentacao.Repositories;
using DRAMEREL.Domain.Pedido.Commands.Comanda;
using DRAMEREL.Domain.Pedido.Commands.ComandaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Pedido
{
    /// <summary>
    /// Holds no per-call state. The four dependencies are set once in the constructor and only read
    /// afterwards, so one instance can serve many calls.
    /// </summary>
    public class ComandaApplicationService : IComandaApplicationService
    {
        private IComandaRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IProdutoRepository _produtoRepository;

        public ComandaApplicationService(IMapper mapper, IBus bus, IComandaRepository repository, IProdutoRepository produtoRepository)
        {
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
            _produtoRepository = produtoRepository;
        }

        public void AtualizarImpressoraComanda(ImpressoraComandaViewModel impressora)
        {
            _bus.SendCommand(_mapper.Map<AtualizarComandaImpressoraCommand>(impressora));
        }

        /// <summary>
        /// Returns the repository's list as is, without mapping or filtering.
        /// </summary>
        public List<ComandaPendenteCommand> ComandasPendentes(byte empresaId)
        {
            return _repository.ObterComandasPendentes(empresaId);
        }

        public void EliminarComanda(Guid comandaId, Guid usuarioId, byte empresaId)
        {
            _bus.SendCommand(new EliminarComandaCommand(comandaId, usuarioId, empresaId));
        }

        public void EliminarImpressoraComandaPorId(Guid id)
        {
            _bus.SendCommand(new EliminarComandaImpressoraCommand(id));
        }

        public void EliminarOperacao(Guid id)
        {
            _bus.SendCommand(new EliminarComandaOperacaoCommand(id));
        }

        /// <summary>
        /// Adds items to the comanda with this identification in the company, or creates that
        /// comanda first. Matching is by `Identificacao`, so reusing an identification that is
        /// already open appends to that comanda instead of creating a duplicate. `EmpresaId.Value`
        /// throws if the company is null.
        /// </summary>
        public void InserirComanda(ComandaViewModel comanda)
        {
            var comandaCadastrada = _repository.RecuperarComandaPorIdentificacao(comanda.Identificacao, comanda.EmpresaId.Value);
            if (comandaCadastrada != null)
            {
                // For an existing comanda the items become a new `Incluir` operation. The view
                // model's `Observacao` is not forwarded on this path.
                InserirComandaOperacao(new ComandaOperacaoViewModel()
                {
                    ComandaId = comandaCadastrada.Id,
                    EmpresaId = comanda.EmpresaId,
                    UsuarioId = comanda.UsuarioId,
                    Operacao = EComandaOperacao.Incluir,
                    Itens = comanda.Itens
                });
            }
            else
            {
                // The id is generated here so that the initial operation and the creation command
                // refer to the same comanda.
                var comandaId = Guid.NewGuid();

                // The first operation travels inside `InserirComandaCommand`. A single command
                // therefore both creates the comanda and records its items, instead of two sends.
                var operacao = new IncluirOperacaoComandaCommand(comandaId, comanda.UsuarioId.Value, comanda.EmpresaId.Value, EComandaOperacao.Incluir, null);
                foreach (var item in comanda.Itens)
                {
                    operacao.AdicionarItem(new ComandaItemCommand(item.ComandaItemId, item.ProdutoId, item.Quantidade, item.Observacao));
                }

                var command = new InserirComandaCommand(comandaId, comanda.Identificacao, comanda.UsuarioId.Value, comanda.EmpresaId.Value, operacao, comanda.Observacao);

                _bus.SendCommand(command);
            }
        }

        /// <summary>
        /// Builds one operation command from the view model, carrying whatever operation type the
        /// caller set. `UsuarioId` and `EmpresaId` must have values, and `Itens` must not be null,
        /// or the `.Value` calls and the loop throw.
        /// </summary>
        public void InserirComandaOperacao(ComandaOperacaoViewModel operacao)
        {
            var operacaoNova = new IncluirOperacaoComandaCommand(operacao.ComandaId, operacao.UsuarioId.Value, operacao.EmpresaId.Value, operacao.Operacao, null);
            foreach (var item in operacao.Itens)
            {
                operacaoNova.AdicionarItem(new ComandaItemCommand(item.ComandaItemId, item.ProdutoId, item.Quantidade, item.Observacao));
            }

            _bus.SendCommand(operacaoNova);
        }

        public void InserirImpressoraComanda(ImpressoraComandaViewModel impressora)
        {
            _bus.SendCommand(_mapper.Map<InserirComandaImpressoraCommand>(impressora));
        }

        /// <summary>
        /// Builds the item list used to sell a comanda. Each stored item costs one product lookup,
        /// priced with the `Vista` table for the logged-in company. The result is ordered by
        /// product name.
        /// </summary>
        public List<ProdutoBuscarCommand> ObterProdutosComandaVender(Guid comandaId)
        {
            var itensComanda = _repository.ObterProdutosComanda(comandaId);

            List<ProdutoBuscarCommand> itens = new List<ProdutoBuscarCommand>();

            foreach (var item in itensComanda)
            {
                var produtoCommand = _produtoRepository.ProcurarPorId(item.ProdutoId, LoginCache.Empresa.Id, Domain.Cadastros.Entities.TabelaPreco.Factory.Vista.Id);
                // The returned quantity is the item's `Saldo`, not the product's own quantity.
                // `ComandaItemId` links each sale line back to its comanda item.
                produtoCommand.Quantidade = item.Saldo;
                produtoCommand.ComandaItemId = item.Id;
                itens.Add(produtoCommand);
            }

            return itens.OrderBy(x => x.NomeProduto).ToList();
        }

        /// <summary>
        /// Same lookup as `ObterProdutosComandaVender`, but the result is shaped as sale items for
        /// display. Each item uses the comanda item's `Saldo` as its quantity and the product's
        /// `PrecoVendaVista` as its price.
        /// </summary>
        public List<VendaItemViewModel> ObterProdutosComandaVisualizar(Guid comandaId)
        {
            var itensComanda = _repository.ObterProdutosComanda(comandaId);

            List<VendaItemViewModel> itens = new List<VendaItemViewModel>();

            foreach (var item in itensComanda)
            {
                var produto = _produtoRepository.ProcurarPorId(item.ProdutoId, LoginCache.Empresa.Id, Domain.Cadastros.Entities.TabelaPreco.Factory.Vista.Id);

                VendaItemViewModel itemVenda = new VendaItemViewModel(item.ProdutoId, produto.CodigoBarra, produto.Sku, produto.NomeProduto, item.Saldo, produto.PrecoVendaVista, produto.PrecoCusto, produto.CodigoAnp, produto.BalancaIntegracao, produto.ReceitaOptica, produto.UnidadeId, produto.Ncm);
                // The observation is a nested object. The null-conditional chain yields null when
                // an item has none.
                itemVenda.Observacao = item?.Observacao?.Observacao;
                itens.Add(itemVenda);
            }

            return itens.OrderBy(x => x.NomeProduto).ToList();
        }

        public ImpressoraComandaViewModel RecuperarImpressoraComandaPorId(Guid id)
        {
            return _mapper.Map<ImpressoraComandaViewModel>(_repository.RecuperarImpressoraPorId(id));
        }

        public List<ImpressoraComandaViewModel> ProcurarImpressora(string texto, byte empresaId)
        {
            return _mapper.Map<List<ImpressoraComandaViewModel>>(_repository.ProcurarImpressora(texto, empresaId));
        }

        /// <summary>
        /// Fills only `Id`, `EmpresaId` and `Identificacao`; items, user and observation stay
        /// unset. The company comes from the comanda's `Lancamento`, so that must be loaded.
        /// </summary>
        public ComandaViewModel RecuperarComandaPorId(Guid comandaId)
        {
            var comanda = _repository.BuscarPorId(comandaId);

            return new ComandaViewModel()
            {
                Id = comanda.Id,
                EmpresaId = comanda.Lancamento.EmpresaId,
                Identificacao = comanda.Identificacao,
            };
        }

        public List<ImpressoraComandaViewModel> ObterTodasImpressorasComandas(byte empresaId)
        {
            return _mapper.Map<List<ImpressoraComandaViewModel>>(_repository.ObterTodasImpressorasComandas(empresaId));
        }

        /// <summary>
        /// Splits comanda items into print jobs, one list per printer. Each item first tries to
        /// join an existing job whose printer covers its product group and does not print items
        /// separately. Otherwise a new job is opened on the printer mapped to the group. Items
        /// whose group has no mapped printer are dropped. Example: A and B are in group 5, mapped
        /// to printer P. With `ImprimirItensSeparado` false they form one job; with it true they
        /// form two jobs.
        /// </summary>
        public List<ImpressaoComandaViewModel> MontarImpressaoComanda(ComandaViewModel comanda, List<ComandaOperacaoItemViewModel> itens)
        {
            var impressoesViewModel = new List<ImpressaoComandaViewModel>();

            // Despite its name, this flag is true when the item was placed into an existing job.
            // It decides whether a new job must be opened.
            var produtoSemGrupoImpressora = false;
            foreach (var item in itens)
            {
                var produto = _produtoRepository.RecuperarPorId(item.ProdutoId);
                produtoSemGrupoImpressora = false;

                // Writes the product name into the caller's item objects, so the input list is
                // changed as a side effect.
                item.NomeProduto = produto.NomeProduto;

                foreach (var impresso in impressoesViewModel)
                {
                    // Existing jobs are checked in creation order, and the first job that matches
                    // takes the item.
                    if (!impresso.Impressora.ImprimirItensSeparado && impresso.Impressora.Grupos.Any(x => x.ProdutoGrupoId == produto.ProdutoGrupoId))
                    {
                        impresso.Itens.Add(item);
                        produtoSemGrupoImpressora = true;
                        break;
                    }
                }

                if (!produtoSemGrupoImpressora)
                {
                    // This lookup runs per item not yet placed. A new job's printer may cover
                    // other groups too, so later items of those groups can join this job.
                    var grupoImpressora = _repository.RecuperarImpressoraGrupoPorGrupoId(comanda.EmpresaId.Value, produto.ProdutoGrupoId);
                    if (grupoImpressora != null)
                    {
                        var comandaImpressao = new ImpressaoComandaViewModel()
                        {
                            Identificacao = comanda.Identificacao,
                            DataLancamento = DateTime.Now
                        };

                        // The printer is reloaded for every new job. With separate printing, the
                        // same printer therefore appears in several jobs.
                        comandaImpressao.Impressora = _mapper.Map<ImpressoraComandaViewModel>(_repository.RecuperarImpressoraPorId(grupoImpressora.ComandaImpressoraId));
                        comandaImpressao.Itens = new List<ComandaOperacaoItemViewModel>();

                        comandaImpressao.Itens.Add(item);
                        impressoesViewModel.Add(comandaImpressao);
                    }
                }
            }

            return impressoesViewModel;
        }

        /// <summary>
        /// Same grouping algorithm as `MontarImpressaoComanda`, applied to a sale. The differences
        /// are these: the company comes from `LoginCache`, the header comes from the customer and
        /// the observation, the date is the sale's date, and items are copied into new view models
        /// instead of the sale's items being reused.
        /// </summary>
        public List<ImpressaoComandaViewModel> MontarImpressaoComandaComPedido(VendaImpressaoViewModel venda)
        {
            var impressoesViewModel = new List<ImpressaoComandaViewModel>();

            var produtoSemGrupoImpressora = false;
            foreach (var item in venda.Itens)
            {
                var produto = _produtoRepository.RecuperarPorId(item.ProdutoId);
                produtoSemGrupoImpressora = false;

                item.NomeProduto = produto.NomeProduto;

                foreach (var impresso in impressoesViewModel)
                {
                    if (!impresso.Impressora.ImprimirItensSeparado && impresso.Impressora.Grupos.Any(x => x.ProdutoGrupoId == produto.ProdutoGrupoId))
                    {
                        // Items appended to an existing job carry their own item observation,
                        // like the item that opens a job.
                        impresso.Itens.Add(new ComandaOperacaoItemViewModel()
                        {
                            ProdutoId = item.ProdutoId,
                            NomeProduto = item.NomeProduto,
                            Observacao = item.Observacao,
                            Quantidade = item.Quantidade
                        });
                        produtoSemGrupoImpressora = true;
                        break;
                    }
                }

                if (!produtoSemGrupoImpressora)
                {
                    var grupoImpressora = _repository.RecuperarImpressoraGrupoPorGrupoId(LoginCache.Empresa.Id, produto.ProdutoGrupoId);
                    if (grupoImpressora != null)
                    {
                        var comandaImpressao = new ImpressaoComandaViewModel()
                        {
                            Identificacao = (venda.Cliente == null ? "" : venda.Cliente.Pessoa.Nome) + (string.IsNullOrEmpty(venda.Observacao) ? "" : Strings.CrLf() + venda.Observacao),
                            DataLancamento = venda.DataLancamento
                        };

                        comandaImpressao.Impressora = _mapper.Map<ImpressoraComandaViewModel>(_repository.RecuperarImpressoraPorId(grupoImpressora.ComandaImpressoraId));
                        comandaImpressao.Itens = new List<ComandaOperacaoItemViewModel>();

                        comandaImpressao.Itens.Add(new ComandaOperacaoItemViewModel()
                        {
                            ProdutoId = item.ProdutoId,
                            NomeProduto = item.NomeProduto,
                            Observacao = item.Observacao,
                            Quantidade = item.Quantidade
                        });
                        impressoesViewModel.Add(comandaImpressao);
                    }
                }
            }

            return impressoesViewModel;
        }

        /// <summary>
        /// Records one member's pre-payments on a comanda. An empty name raises a notification and
        /// returns before any payment is mapped or any command is sent.
        /// </summary>
        public void InserirPrepagamento(ComandaPrepagamentoViewModel prePagamento)
        {
            var command = new InserirComandaPrepagamentoCommand(prePagamento.ComandaId, prePagamento.Nome);
            if (string.IsNullOrEmpty(command.Nome))
            {
                _bus.RaiseEvent(new DomainNotification("Nome", "Informe o nome do integrante da comanda."));
                return;
            }

            // incluir os pagamentos
            foreach (var pag in prePagamento.Pagamentos)
            {
                // Card type and installments are read through `Cartao` only for `CartaoPos`, so
                // `Cartao` must be set for that type. Other types get `NaoInformado` and 0
                // installments. The remaining card, cheque and bank fields are null whenever their
                // part is absent.
                command.Pagamentos.Add(new ComandaPrepagamentoValorCommand(RetornaEspecieValor(pag.TipoPagamento), pag.Valor,
                    pag.Cartao?.AdquirenteMeioId, pag.Cartao?.CartaoBandeiraId,
                    pag.TipoPagamento == ETipoPagamento.CartaoPos ? pag.Cartao!.TipoCartao : ETipoCartao.NaoInformado,
                    pag.Cartao?.Nsu, pag.TipoPagamento == ETipoPagamento.CartaoPos ? pag.Cartao!.Parcelas : (byte)0,
                    pag.Cheque?.DataVencimento, pag.Cheque?.Banco, pag.Cheque?.Emitente, pag.Cheque?.Cpf, pag.Cheque?.Numero,
                    pag.Bancario?.BancoContaId));
            }

            _bus.SendCommand(command);
        }

        /// <summary>
        /// Reduces a payment type to the stored species. `CartaoPos` and `CartaoTef` both become
        /// `Cartao`, and every type not listed, `Deposito` included, becomes `Outros`.
        /// `ObterPrepagamentosComanda` maps these back to `CartaoPos` and `Deposito`, so the
        /// original type is not always restored.
        /// </summary>
        private EEspecieValor RetornaEspecieValor(ETipoPagamento tipoPagamento)
        {
            return tipoPagamento switch
            {
                ETipoPagamento.Dinheiro => EEspecieValor.Dinheiro,
                ETipoPagamento.CartaoPos or ETipoPagamento.CartaoTef => EEspecieValor.Cartao,
                ETipoPagamento.Cheque => EEspecieValor.Cheque,
                _ => EEspecieValor.Outros
            };
        }

        /// <summary>
        /// Rebuilds one pre-payment view model per distinct member name. Each one holds all the
        /// payments stored under that name, rebuilt from the stored species.
        /// </summary>
        public List<ComandaPrepagamentoViewModel> ObterPrepagamentosComanda(Guid comandaId)
        {
            var prepagamentos = new List<ComandaPrepagamentoViewModel>();

            var comanda = _repository.ObterPrepagamentosPorComandaId(comandaId);
            // `GroupBy` keeps the order in which names first appear. Example: rows (N1, 10), (N2,
            // 5), (N1, 3) give N1 with payments 10 and 3, then N2 with 5.
            var integrantes = comanda.GroupBy(x => x.Nome).Select(x => new { Nome = x.Key }).ToList();

            foreach (var integrante in integrantes)
            {
                var pre = new ComandaPrepagamentoViewModel()
                {
                    ComandaId = comandaId,
                    Nome = integrante.Nome
                };

                foreach (var pag in comanda.Where(x => x.Nome == integrante.Nome))
                {
                    PagamentoViewModel pagamento;
                    switch (pag.EspecieValor)
                    {
                        // `DataVencimento` must have a value for a cheque row. The cheque number
                        // is not copied back.
                        case EEspecieValor.Cheque:
                            pagamento = new PagamentoViewModel(ETipoPagamento.Cheque);
                            pagamento.Cheque = new PagamentoChequeViewModel()
                            {
                                Banco = pag.ChequeBanco,
                                Emitente = pag.ChequeEmitente,
                                Cpf = pag.ChequeCpf,
                                DataVencimento = pag.DataVencimento.Value
                            };
                            break;
                        case EEspecieValor.Cartao:
                            pagamento = new PagamentoViewModel(ETipoPagamento.CartaoPos);
                            // Both card ids must have values, or `.Value` throws.
                            pagamento.Cartao = new PagamentoCartaoViewModel()
                            {
                                AdquirenteMeioId = pag.CarcaoAdquirenteMeioId.Value,
                                CartaoBandeiraId = pag.CartaoBandeiraId.Value,
                                Nsu = pag.CartaoNsu,
                                TipoCartao = pag.TipoCartao,
                                Parcelas = pag.CartaoParcelas,
                            };
                            break;
                        case EEspecieValor.Outros:
                            pagamento = new PagamentoViewModel(ETipoPagamento.Deposito);
                            // The bank account is attached only when one was stored.
                            if (pag.BancoContaId.HasValue)
                            {
                                pagamento.Bancario = new PagamentoBancarioViewModel()
                                {
                                    BancoContaId = pag.BancoContaId.Value,
                                };
                            }
                            break;
                        // `Dinheiro` and any species not listed above come back as cash.
                        default:
                            pagamento = new PagamentoViewModel(ETipoPagamento.Dinheiro);
                            break;
                    }

                    // The amount is set after the switch, so every branch keeps the stored value.
                    pagamento.Valor = pag.Valor;
                    pre.AdicionarPagamento(pagamento);
                }

                prepagamentos.Add(pre);
            }

            return prepagamentos;
        }

        public void AtualizarComanda(ComandaViewModel comanda)
        {
            // Sends only the id and the new identification; other fields of the view model are
            // ignored.
            _bus.SendCommand(new AtualizarComandaCommand(comanda.Id, comanda.Identificacao));
        }
    }
}
