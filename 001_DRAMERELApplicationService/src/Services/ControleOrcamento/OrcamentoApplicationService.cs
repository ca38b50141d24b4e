/*
 * Application service for budgets (Orcamento). Writes become commands handed to IBus.SendCommand.
 * Reads come from IOrcamentoRepository and are shaped into sale (Venda) view models, so a budget
 * can be printed like a sale and reloaded into a sale form. When items are read back, each one is
 * merged with a product lookup in the company held in LoginCache.Empresa. A missing customer
 * travels as Guid.Empty.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleOrcamento;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.ControleOrcamento.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.ControleOrcamento
{
    public class OrcamentoApplicationService : BaseApplicationService, IOrcamentoApplicationService
    {
        private IOrcamentoRepository _orcamentoRepository;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;

        /// <summary>
        /// Cadastro repositories are used only to enrich reads: the customer and employee name for
        /// printing, and the product data for each item.
        /// </summary>
        private IClienteRepository _clienteRepository;
        private IFuncionarioRepository _funcionarioRepository;
        private IProdutoRepository _produtoRepository;

        public OrcamentoApplicationService(IOrcamentoRepository orcamentoRepository,
                                    IBus bus,
                                    IDomainNotificationHandler<DomainNotification> notifications,
                                    IMapper mapper,
                                    IClienteRepository clienteRepository,
                                    IFuncionarioRepository funcionarioRepository,
                                    IProdutoRepository produtoRepository)
        {
            _orcamentoRepository = orcamentoRepository;
            _bus = bus;
            _notifications = notifications;
            _mapper = mapper;
            _clienteRepository = clienteRepository;
            _funcionarioRepository = funcionarioRepository;
            _produtoRepository = produtoRepository;
        }

        /// <summary>
        /// Deletion is only requested here: the bus receives the id, and nothing checks that the
        /// budget exists.
        /// </summary>
        public void Eliminar(Guid orcamentoId)
        {
            _bus.SendCommand(new EliminarOrcamentoCommand(orcamentoId));
        }

        /// <summary>
        /// Reuses the sale print model, putting the budget id in VendaId. The repository result is
        /// dereferenced without a check, so the id must name an existing budget.
        /// </summary>
        public VendaImpressaoViewModel ImpressaoOrcamento(Guid orcamentoId)
        {
            var orcamento = _orcamentoRepository.RecuperarPorId(orcamentoId);

            var impressao = new VendaImpressaoViewModel();
            impressao.VendaId = orcamentoId;

            // Guid.Empty marks a budget without a customer, which is what Inserir and Atualizar
            // store for a null ClienteId. In that case no customer lookup is made and Cliente
            // keeps its default.
            if (orcamento.ClienteId != Guid.Empty)
            {
                impressao.Cliente = _mapper.Map<ViewModels.Cadastros.ClienteViewModel>(_clienteRepository.RecuperarPorId(orcamento.ClienteId));
            }

            impressao.DataLancamento = orcamento.Lancamento.DataLancamento;
            impressao.FuncionarioNome = _funcionarioRepository.ProcurarPorID(orcamento.FuncionarioId).Nome;
            impressao.Itens = ProdutosOrcamentoId(orcamento.Itens.ToList());
            impressao.Observacao = orcamento.Observacao;

            return impressao;
        }

        /// <summary>
        /// Items come out in NumeroOrdem order, so orders 3, 1, 2 are emitted as 1, 2, 3. Quantity,
        /// price, discount, surcharge and note come from the budget item. Codes, cost, unit, NCM
        /// and tax fields come from the current product record.
        /// </summary>
        private List<VendaItemViewModel> ProdutosOrcamentoId(List<OrcamentoItem> itens)
        {
            var produtos = new List<VendaItemViewModel>();

            foreach (var item in itens.ToList().OrderBy(x => x.NumeroOrdem))
            {
                // Makes one repository call per item, scoped to the logged-in company. A null
                // result here would fail on the next statement.
                var produto = _produtoRepository.ProcurarPorId(item.ProdutoId, LoginCache.Empresa.Id);

                var vendaItemViewModel = new VendaItemViewModel(produto.Id, produto.CodigoBarra, produto.Sku, produto.NomeProduto,
                                                                        item.Quantidade, item.Preco, produto.PrecoCusto, produto.CodigoAnp, produto.BalancaIntegracao, false, produto.UnidadeId, produto.Ncm)
                                                                { CodigoProduto = produto.CodigoProduto, Observacao = item.Observacao };

                vendaItemViewModel.TotalDesconto = item.TotalDesconto;
                vendaItemViewModel.TotalAcrescimo = item.TotalAcrescimo;
                vendaItemViewModel.Tributo = produto.Tributo;
                vendaItemViewModel.PisCofinsCst = produto.PisCofinsCstVenda;
                vendaItemViewModel.IcmsAliquota = produto.AliquotaIcms;

                produtos.Add(vendaItemViewModel);
            }

            return produtos;
        }

        /// <summary>
        /// The view model's Id becomes the budget id and a null ClienteId becomes Guid.Empty.
        /// VendaObservacao must be non-null because its Observacao is read.
        /// </summary>
        public void Inserir(VendaViewModel orcamento)
        {
            var comando = new InserirOrcamentoCommand(orcamento.Id,
                                                      orcamento.ClienteId ?? Guid.Empty,
                                                      orcamento.FuncionarioId,
                                                      orcamento.VendaObservacao.Observacao);

            // Each product line gets a fresh Guid and comando.Id as its parent, so item ids from
            // the view model are not kept. An empty Produtos list yields a budget with no items.
            foreach (var item in orcamento.Produtos)
            {
                comando.Itens.Add(new VendaItemCommand(
                        Guid.NewGuid(),
                        item.ProdutoId,
                        comando.Id,
                        item.FuncionarioId,
                        item.Quantidade,
                        item.Preco,
                        item.TotalBruto,
                        item.TotalDesconto,
                        item.TotalAcrescimo,
                        item.TotalLiquido,
                        item.Tributo,
                        item.IcmsAliquota,
                        item.PisCofinsCst,
                        item.ComandaId,
                        item.ComandaItemId,
                        item.PrecoCusto,
                        item.Observacao,
                        item.FatorEstoqueUnitario));
            }

            _bus.SendCommand(comando);
        }

        /// <summary>
        /// Unlike Inserir, the target budget comes from OrcamentoId, the field ObterPorId fills.
        /// OrcamentoId.Value throws InvalidOperationException when OrcamentoId is null.
        /// </summary>
        public void Atualizar(VendaViewModel orcamento)
        {
            var comando = new AtualizarOrcamentoCommand(orcamento.OrcamentoId.Value,
                                                        orcamento.ClienteId ?? Guid.Empty,
                                                        orcamento.FuncionarioId,
                                                        orcamento.VendaObservacao.Observacao);

            // The full item list is rebuilt with new ids on every update, so the command carries
            // the whole current item set rather than a diff.
            foreach (var item in orcamento.Produtos)
            {
                comando.Itens.Add(new VendaItemCommand(
                        Guid.NewGuid(),
                        item.ProdutoId,
                        comando.Id,
                        item.FuncionarioId,
                        item.Quantidade,
                        item.Preco,
                        item.TotalBruto,
                        item.TotalDesconto,
                        item.TotalAcrescimo,
                        item.TotalLiquido,
                        item.Tributo,
                        item.IcmsAliquota,
                        item.PisCofinsCst,
                        item.ComandaId,
                        item.ComandaItemId,
                        item.PrecoCusto,
                        item.Observacao,
                        item.FatorEstoqueUnitario));
            }

            _bus.SendCommand(comando);
        }

        /// <summary>
        /// Id gets a new Guid so the result can act as a fresh sale. OrcamentoId keeps the source
        /// budget, which is what Atualizar reads. The document starts as an empty string.
        /// </summary>
        public VendaViewModel ObterPorId(Guid orcamentoId)
        {
            var orcamento = _orcamentoRepository.RecuperarPorId(orcamentoId);

            var orcamentoVenda = new VendaViewModel
            {
                ClienteId = orcamento.ClienteId,
                FuncionarioId = orcamento.FuncionarioId,
                CpfCnpj = new ViewModels.ValueObjects.CpfCnpjViewModel { Documento = "" },
                Id = Guid.NewGuid(),
                OrcamentoId = orcamentoId,
                VendaObservacao = new VendaObservacaoViewModel { Observacao = orcamento.Observacao }
            };

            // Items are added in NumeroOrdem order and linked to the new sale id. Cash and term
            // prices, edit and scale flags, and tax data come from the product lookup.
            var orcamentoItemOrdenado = orcamento.Itens.OrderBy(x => x.NumeroOrdem);
            foreach (var item in orcamentoItemOrdenado)
            {
                var produto = _produtoRepository.ProcurarPorId(item.ProdutoId, LoginCache.Empresa.Id);

                orcamentoVenda.AdicionarProduto(new VendaItemViewModel(item.ProdutoId, orcamentoVenda.Id, null, produto.CodigoBarra, produto.Sku,
                                                                       produto.NomeProduto, item.Quantidade, item.Preco, produto.PrecoVendaVista, produto.PrecoVendaPrazo,
                                                                       item.TotalDesconto, produto.Tributo, produto.PisCofinsCstVenda, produto.AliquotaIcms, produto.PrecoCusto,
                                                                       produto.CodigoAnp, produto.BalancaIntegracao, produto.EditaPreco, produto.ReceitaOptica, produto.LancarTotal,
                                                                       produto.UnidadeId, produto.Ncm, produto.CodigoProduto)
                {
                    Observacao = item.Observacao
                });
            }

            return orcamentoVenda;
        }

        public List<ViewModels.ControleOrcamento.OrcamentoConsultaViewModel> Consulta(ViewModels.ControleOrcamento.OrcamentoFiltroViewModel filtro)
        {
            // A final date is widened to 23:59:59 of the same day, so budgets entered during that
            // day still match; a midnight value becomes 23:59:59 on that date. The caller's filter
            // object is changed in place, and a null DataFinal is left as is.
            if (filtro.DataFinal != null)
            {
                var data = (DateTime)filtro.DataFinal;
                filtro.DataFinal = new DateTime(data.Year, data.Month, data.Day, 23, 59, 59);
            }

            return _mapper.Map<List<ViewModels.ControleOrcamento.OrcamentoConsultaViewModel>>(_orcamentoRepository.Consulta(_mapper.Map<OrcamentoFiltroCommand>(filtro)));
        }

        /// <summary>
        /// Rows are mapped straight from the repository query, with no product lookup here.
        /// </summary>
        public List<ViewModels.Caixa.ProdutoVisualizaViewModel> RecuperarProdutosDoOrcamento(Guid orcamentoId)
        {
            return _mapper.Map<List<ViewModels.Caixa.ProdutoVisualizaViewModel>>(_orcamentoRepository.RecuperarProdutosPorOrcamentoId(orcamentoId));
        }
    }
}
