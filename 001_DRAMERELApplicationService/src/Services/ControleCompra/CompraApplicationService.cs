/*
 * Application service for purchases (compras), sitting between view models and the domain. It
 * turns view models into commands sent through the bus, reads from the repositories, and reports
 * validation errors as DomainNotification events on the same bus. Several methods depend on
 * LoginCache for the current company and user, so they need a logged-in session. CalcularCusto
 * fills in costs and sale prices on a purchase being edited. InserirCompra then stores it,
 * followed by supplier-code links and an XML backup. AnaliseCompra and the query methods only read
 * data.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.BackupArquivos;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.Interfaces.ControleCompra;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Interfaces.DefinicaoAcesso;
using DRAMEREL.ApplicationService.Services.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.Domain;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.ControleFiscal.Commands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.ControleCompra
{
    /// <summary>
    /// Holds no state of its own between calls beyond the injected collaborators, so each public
    /// method works only from its arguments, the repositories and LoginCache.
    /// </summary>
    public class CompraApplicationService : ICompraApplicationService
    {
        private ICompraRepository _compraRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IFornecedorRepository _fornecedorRepository;
        private LeituraXml _leituraXml;
        private IManifestacaoApplicationService _manifestacaoApplicationService;
        private IBackupArquivoXmlApplicationService _backupArquivoXmlApplicationService;
        /// <summary>
        /// Shared notification handler; Consultar checks it after raising its own validation events
        /// to decide whether to run the query at all.
        /// </summary>
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IFornecedorConfidencialRepository _fornecedorConfidencialRepository;
        private IProdutoEstoqueRepository _produtoEstoqueRepository;
        private IDefinicaoAcessoApplicationService _definicaoAcessoApplicationService;
        private IVendaRepository _vendaRepository;
        private IProdutoRepository _produtoRepository;

        /// <summary>
        /// All thirteen collaborators are stored as they arrive; nothing is validated or called
        /// here.
        /// </summary>
        public CompraApplicationService(IProdutoRepository produtoRepository, IVendaRepository vendaRepository, IDefinicaoAcessoApplicationService definicaoAcessoApplicationService, LeituraXml leituraXml, IProdutoEstoqueRepository produtoEstoqueRepository, IFornecedorConfidencialRepository fornecedorConfidencialRepository, IBackupArquivoXmlApplicationService backupArquivoXmlApplicationService, IManifestacaoApplicationService manifestacaoApplicationService, IFornecedorRepository fornecedorRepository, ICompraRepository compraRepository, IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _produtoRepository = produtoRepository;
            _compraRepository = compraRepository;
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _manifestacaoApplicationService = manifestacaoApplicationService;
            _backupArquivoXmlApplicationService = backupArquivoXmlApplicationService;
            _fornecedorConfidencialRepository = fornecedorConfidencialRepository;
            _bus = bus;
            _mapper = mapper;
            _fornecedorRepository = fornecedorRepository;
            _leituraXml = leituraXml;
            _notifications = notifications;
            _definicaoAcessoApplicationService = definicaoAcessoApplicationService;
            _vendaRepository = vendaRepository;
        }

        /// <summary>
        /// Método que vincula o produto ao fornecedor
        /// </summary>
        public void AdicionarVinculoProdutoFornecedor(VincularProdutoFornecedorViewModel vincularProdutoFornecedor)
        {
            // Mapping and sending are fire-and-forget from this method's view: any failure is
            // reported by the command handler through notifications, not returned.
            _bus.SendCommand(_mapper.Map<IncluirVinculoProdutoFornecedorCommand>(vincularProdutoFornecedor));
        }

        /// <summary>
        /// Builds an ABC purchase analysis. It takes every product of the company (search text "%",
        /// cash price table, optional group), joins each to its net sales in the date range, and
        /// suggests a purchase quantity. It then assigns curves A, B or C by cumulative share of
        /// sales.
        /// </summary>
        public List<AnaliseCompraItemViewModel> AnaliseCompra(AnaliseCompraFiltroViewModel filtro)
        {
            // The product list is not yet filtered by supplier, brand or subgroups; that filter is
            // applied later, so every product still contributes to the cumulative percentage.
            var produtos = _produtoRepository.ProcurarPorTexto(new ProdutoProcuraFiltroCommand("%", EProdutoBusca.NomeProduto, filtro.EmpresaId, false, TabelaPreco.Factory.Vista.Id, false, filtro.ProdutoGrupoId));
            var vendas = _vendaRepository.Lucratividade(new Domain.Pedido.Commands.VendaCommands.LucratividadeFiltroViewCommand(filtro.DataVendaInicial, filtro.DataVendaFinal, null, null, null, filtro.EmpresaId, null, null));
            // Denominator for each product's share of sales.
            var totalVendas = vendas.Sum(x => x.TotalLiquido);
            var retorno = new List<AnaliseCompraItemViewModel>();
            var analiseCompraItemViewModel = new AnaliseCompraItemViewModel();
            var percentual = 0M;

            // Whole days between the two sale dates; a same-day range gives 0, which leaves
            // DiasVendido at 0 and skips the purchase suggestion.
            var dias = (filtro.DataVendaFinal - filtro.DataVendaInicial).Days;

            foreach (var produto in produtos)
            {
                // Each product starts as curve C; the curve is overwritten in the classification
                // loop below.
                analiseCompraItemViewModel = new AnaliseCompraItemViewModel
                {
                    ProdutoId = produto.Id,
                    CodigoBarra = produto.CodigoBarra,
                    NomeProduto = produto.NomeProduto,
                    Estoque = produto.Estoque,
                    Curva = "C",
                    PrecoCompra = produto.PrecoCompra,
                    UnidadeId = produto.UnidadeId
                };

                // Only the first sales row for the product is used.
                var vendido = vendas.Where(x => x.ProdutoId == produto.Id).FirstOrDefault();

                if (vendido == null)
                {
                    percentual = 0M;
                }
                else
                {
                    // Share of total net sales as a percentage, e.g. 250 sold out of 1000 total
                    // gives 25.
                    percentual = ((vendido.TotalLiquido / totalVendas) * 100M);

                    analiseCompraItemViewModel.TotalVendido = vendido.TotalLiquido;
                    analiseCompraItemViewModel.QuantidadeVendido = vendido.Quantidade;
                    analiseCompraItemViewModel.DiasVendido = dias;

                    if (analiseCompraItemViewModel.DiasVendido > 0)
                    {
                        // Daily sales rate times the days of stock wanted, raised by the desired
                        // growth, minus current stock. E.g. 30 units in 30 days, 15 stock days,
                        // 20% growth, stock 5: 30/30*15*1.2 - 5 = 13.
                        analiseCompraItemViewModel.IndicacaoCompra = (analiseCompraItemViewModel.QuantidadeVendido / dias * filtro.DiasEstoque * ((filtro.AumentoDesejado / 100M) + 1)) - analiseCompraItemViewModel.Estoque;
                    }

                    // A negative suggestion means stock already covers the target, so no quantity
                    // is shown (null).
                    if (analiseCompraItemViewModel.IndicacaoCompra < 0M)
                    {
                        analiseCompraItemViewModel.IndicacaoCompra = null;
                    }
                }
                analiseCompraItemViewModel.Percentual = percentual;
                retorno.Add(analiseCompraItemViewModel);
            }

            var listaFiltrada = new List<AnaliseCompraItemViewModel>();
            var somaPorcentagem = 0M;

            // Ascending order makes the running total grow toward 100 as the best sellers arrive.
            // E.g. shares 10, 30, 60 with A at 70 and B at 40 give sums 10 (C), 40 (B), 100 (A).
            foreach (var item in retorno.OrderBy(x => x.Percentual).ToList())
            {
                // The sum is added before the filter check, so products excluded by supplier,
                // brand or subgroup still push later products toward curve A or B.
                somaPorcentagem = somaPorcentagem + item.Percentual;

                if (!PertenceAoFiltro(item.ProdutoId, filtro.FornecedorId, filtro.ProdutoMarcaId, filtro.ProdutoGrupoId, filtro.Subgrupos))
                    continue;

                // If the A threshold is reached but A items are not requested, the item falls
                // through to the B test and then to C.
                if (somaPorcentagem >= filtro.PercentualCurvaA && filtro.ItensCurvaA)
                {
                    item.Curva = "A";
                    listaFiltrada.Add(item);
                    continue;
                }

                if (somaPorcentagem >= filtro.PercentualCurvaB && filtro.ItensCurvaB)
                {
                    item.Curva = "B";
                    listaFiltrada.Add(item);
                    continue;
                }

                // Items that did not qualify as A or B are dropped entirely when curve C is not
                // requested.
                if (!filtro.ItensCurvaC)
                    continue;

                item.Curva = "C";
                listaFiltrada.Add(item);
            }

            // The result is sorted with the largest share of sales first.
            return listaFiltrada.OrderByDescending(x => x.Percentual).ToList();
        }

        /// <summary>
        /// Delegates to the repository with only the subgroup ids; subgrupos must not be null,
        /// since Select is called on it directly.
        /// </summary>
        private bool PertenceAoFiltro(Guid produtoId, Guid? fornecedorId, Guid? produtoMarcaId, Guid? produtoGrupoId, List<ViewModels.Cadastros.ProdutoSubgrupoViewModel> subgrupos)
        {
            return _produtoRepository.PertenceAoFiltro(produtoId, fornecedorId, produtoMarcaId, produtoGrupoId, subgrupos.Select(x => x.Id).ToList());
        }

        /// <summary>
        /// Método para calcular o custo da compra
        /// </summary>
        public CompraViewModel CalcularCusto(CompraViewModel compra)
        {
            // Recomputes cost fields and sale price tables for every item of the purchase, in
            // place, and returns the same instance.
            foreach (var produto in compra.Produtos)
            {
                // When freight is not included in the product prices, the purchase freight is
                // shared out by value. E.g. item 200 of a 1000 purchase with freight 50 gets 10.
                if (!compra.FreteIncluso)
                {
                    produto.TotalFrete = ((produto.TotalProduto / compra.TotalProduto) * compra.TotalFrete);
                }

                // Items whose CFOP ends in 936 or 910 get a purchase cost of zero; all others get
                // unit cost from the item total.
                if (!(produto.Cfop.EndsWith("936") || produto.Cfop.EndsWith("910")))
                {
                    // Unit cost adds discount-adjusted item total, other expenses, freight,
                    // insurance, ICMS ST, IPI and FCP ST, then divides by quantity entered.
                    produto.PrecoCustoCompra = (produto.TotalProduto - produto.TotalDesconto + produto.TotalOutros + produto.TotalFrete + produto.TotalSeguro + produto.TotalIcmsSt + produto.TotalIpi + produto.TotalFcpSt) / produto.QuantidadeEntrada;
                }
                else
                {
                    produto.PrecoCustoCompra = 0M;
                }

                produto.PrecoCustoMedio = produto.PrecoCustoCompra;
                // The last purchase price is looked up for the logged-in company only.
                produto.PrecoCompraUltimaCompra = _compraRepository.RecuperarPrecoUltimaCompra(produto.ProdutoId, LoginCache.Empresa.Id);

                var estoqueProduto = _produtoEstoqueRepository.RecuperarPorProdutoId(produto.ProdutoId).Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();

                // Negative stock is treated as zero so it cannot pull the average cost down.
                var estoqueCusto = estoqueProduto == null || estoqueProduto.Estoque < 0 ? 0M : estoqueProduto.Estoque;

                if (estoqueProduto != null && estoqueCusto + produto.QuantidadeEntrada > 0)
                {
                    // Weighted average of the new purchase and current stock. E.g. 10 units at 12
                    // entering onto 5 in stock at 9: (120 + 45) / 15 = 11. With no stock record,
                    // the average stays equal to the purchase cost.
                    produto.PrecoCustoMedio = ((produto.PrecoCustoMedio * produto.QuantidadeEntrada) + (estoqueCusto * estoqueProduto.PrecoCusto)) / (estoqueCusto + produto.QuantidadeEntrada);
                }

                var tabelasPrecoProduto = _produtoRepository.RecuperarProdutoTabelaPrecosPorProdutoId(produto.ProdutoId);

                // Allows purchases arriving without any price table list, such as one freshly read
                // from XML.
                if (produto.TabelaPreco == null)
                {
                    produto.TabelaPreco = new List<CompraProdutoPrecoVendaViewModel>();
                }

                foreach (var tabelaPreco in tabelasPrecoProduto)
                {
                    // Existing entries are kept so choices already made on the screen survive
                    // repeated recalculation.
                    var precoVenda = produto.TabelaPreco.Where(x => x.TabelaPrecoId == tabelaPreco.TabelaPrecoId).FirstOrDefault();

                    if (precoVenda == null)
                    {
                        // A table not yet on the item is added with the policy of keeping the
                        // current sale price, and it records the previous profit and price.
                        precoVenda = new CompraProdutoPrecoVendaViewModel
                        {
                            AtualizacaoPrecoVenda = ViewModels.ControleCompra.Enums.EAtualizacaoPrecoVenda.ManterPrecoVenda,
                            NomeTabela = tabelaPreco.TabelaPreco.NomeTabela,
                            LucroAnterior = tabelaPreco.Lucro,
                            TabelaPrecoId = tabelaPreco.TabelaPrecoId,
                            PrecoVendaAnterior = tabelaPreco.PrecoVenda
                        };
                        produto.AdicionarTabelaPreco(precoVenda);
                    }

                    // The current table price is copied back unless the user has changed the price
                    // to a nonzero value.
                    if (precoVenda.PrecoVenda == 0M || !precoVenda.PrecoVendaAlterado)
                    {
                        precoVenda.PrecoVenda = tabelaPreco.PrecoVenda;
                    }
                }
            }
            return compra;
        }

        /// <summary>
        /// Método para Consultar as compras realizadas
        /// </summary>
        public List<CompraConsultaViewModel> Consultar(CompraConsultaFiltroViewModel filtro)
        {
            // Each date range must be given complete (both ends) and in order; a range with
            // neither end is simply not filtered.
            if (filtro.DataNotaInicial != null || filtro.DataNotaFinal != null)
            {
                if (filtro.DataNotaInicial == null)
                {
                    _bus.RaiseEvent(new DomainNotification("DataNotaInicial", "Informe a data inicial das notas para o filtro."));
                }
                else if (filtro.DataNotaFinal == null)
                {
                    _bus.RaiseEvent(new DomainNotification("DataNotaFinal", "Informe a data final das notas para o filtro."));
                }
                else if (filtro.DataNotaInicial > filtro.DataNotaFinal)
                {
                    _bus.RaiseEvent(new DomainNotification("DataNotaInicial", "A data inicial de notas não pode ser maior que a final."));
                }
            }
            if (filtro.DataEntregaInicial != null || filtro.DataEntregaFinal != null)
            {
                if (filtro.DataEntregaInicial == null)
                {
                    _bus.RaiseEvent(new DomainNotification("DataEntregaInicial", "Informe a data inicial de entregas para o filtro."));
                }
                else if (filtro.DataEntregaFinal == null)
                {
                    _bus.RaiseEvent(new DomainNotification("DataEntregaFinal", "Informe a data final de entregas para o filtro."));
                }
                else if (filtro.DataEntregaInicial > filtro.DataEntregaFinal)
                {
                    _bus.RaiseEvent(new DomainNotification("DataEntregaInicial", "A data inicial de entregas não pode ser maior que a final."));
                }
            }
            // If any notification is present, null is returned instead of an empty list, so
            // callers must handle null.
            if (_notifications.HasNotifications())
            {
                return null;
            }

            var retorno = _mapper.Map<List<CompraConsultaViewModel>>(_compraRepository.ConsultarCompras(_mapper.Map<Domain.ControleCompra.Commands.CompraCommands.CompraConsultaFiltroCommand>(filtro)));

            //Essa parte do código faz uma consulta para a tabela de fornecedores confidenciais, e é validado se a empresa que o usuario esta logado
            //tem o fornecedor confidencial cadastrado, e caso o cadastro seja encontrado ele é desconsiderado na consulta. 
            if (!_definicaoAcessoApplicationService.UsuarioAcessoFornecedorConfidencial(LoginCache.UsuarioId))
            {
                // Matching is by the first eight characters of the confidential supplier's
                // document. Every purchase whose CNPJ starts with that prefix is removed, which
                // covers all establishments sharing it. Substring assumes the document has at
                // least eight characters.
                _fornecedorConfidencialRepository.RecuperarTodosPorEmpresaId(LoginCache.Empresa.Id).Where(x => x.Fornecedor.Pessoa.CpfCnpj != null && !string.IsNullOrEmpty(x.Fornecedor.Pessoa.CpfCnpj.Documento)).ToList().ForEach(x => retorno.RemoveAll(f => f.Cnpj.StartsWith(x.Fornecedor.Pessoa.CpfCnpj.Documento.Substring(0, 8))));
            }

            return retorno;
        }

        public void EliminarPorId(Guid id)
        {
            // Deletion is sent as a command by id only; no checks are made here.
            _bus.SendCommand(new EliminarCompraCommand(id));
        }

        /// <summary>
        /// Metodo para gerar uma inserir em compra
        /// </summary>
        public void InserirCompra(CompraViewModel compra)
        {
            // Purchases with an access key are rejected when the same key is already stored.
            // Purchases without a key skip this duplicate check.
            if (!string.IsNullOrEmpty(compra.ChaveAcesso))
            {
                if (_compraRepository.ObterSeCompraExistePorChaveAcesso(compra.ChaveAcesso))
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", "Já existe uma compra com a mesma chave de acesso lançada!"));
                    return;
                }
            }

            // Mapping happens before payments are added, so the command receives the duplicates
            // only through AdicionarPagamentos.
            var comando = _mapper.Map<InserirCompraCommand>(compra);

            if (compra.LancarFinanceiro)
            {
                // A duplicate without installments gets exactly one, using its due date and full
                // value, so the financial conversion always has at least one installment per
                // duplicate.
                foreach (var item in compra.Duplicatas.Where(x => !x.Prazo.Parcelas.Any()))
                {
                    item.Prazo.Parcelas.Add(new ViewModels.Valores.PagamentoPrazoParcelaViewModel
                    {
                        DataVencimento = item.Prazo.DataVencimento,
                        Valor = item.Valor
                    });
                }
                comando.AdicionarPagamentos(Services.Valores.FinanceiroFactory.PagamentoViewModelToFinanceiroValorCommand(compra.Duplicatas));
            }

            // The purchase itself is sent before the supplier links and XML backup below.
            _bus.SendCommand(comando);

            // Grouping by supplier code, product and sale fraction sends one link update per
            // distinct combination, even when the same product appears on several lines.
            foreach (var item in compra.Produtos.GroupBy(x => new { x.CodigoProdutoFornecedor, x.ProdutoId, x.FracaoVenda }).Select(x => new { x.Key.CodigoProdutoFornecedor, x.Key.ProdutoId, x.Key.FracaoVenda }))
            {
                // Lines with no supplier product code produce no link.
                if (!string.IsNullOrEmpty(item.CodigoProdutoFornecedor))
                {
                    _bus.SendCommand(new AtualizarVinculoProdutoFornecedorCommand(item.CodigoProdutoFornecedor, compra.Fornecedor.Id, item.ProdutoId, item.FracaoVenda));
                }
            }

            if (!string.IsNullOrEmpty(compra.Xml))
            {
                // The raw XML is backed up as a third-party issued document for the logged-in
                // company, keyed by the access key and delivery date.
                var comandoXml = new InserirBackupArquivoXmlCommand(compra.ChaveAcesso, compra.DataEntrega, LoginCache.Empresa.Id, EEmissaoXml.Terceiros, compra.Xml);

                _bus.SendCommand(comandoXml);
            }
        }

        /// <summary>
        /// Método para fazer as conversões do XML
        /// </summary>
        public CompraViewModel LeituraXml(XmlDocument xmlCompra)
        {
            // Conversion is handled entirely by the injected LeituraXml reader.
            return _leituraXml.ConverterXml(xmlCompra);
        }

        /// <summary>
        /// Método que consulta a diferença de valores de acordo com o preço de venda do produto na compra
        /// </summary>
        public List<CompraProdutoPrecoVendaConferenciaViewModel> ObterProdutosPrecoVendaConferencia(Guid compraId)
        {
            var produtosPrecoVenda = new List<CompraProdutoPrecoVendaConferenciaViewModel>();
            var produtosCompra = _compraRepository.RecuperarProdutosDaCompra(compraId);

            var margemLucro = 0M;
            var markup = 0M;
            var lucro = 0M;

            foreach (var item in produtosCompra)
            {
                var produto = new CompraProdutoPrecoVendaConferenciaViewModel()
                {
                    ProdutoId = item.ProdutoId,
                    CodigoBarra = item.CodigoBarra,
                    NomeProduto = item.NomeProduto,
                    Preco = item.Preco,
                    PrecoCusto = item.PrecoCusto,
                    Quantidade = item.Quantidade,
                    TotalBruto = item.TotalBruto
                };

                var tabelasProduto = _produtoRepository.RecuperarProdutoTabelaPrecosPorProdutoId(item.ProdutoId);
                foreach (var tabela in tabelasProduto)
                {
                    // Margin in money. E.g. cost 8 and price 10 give 2; over cost that is 25%,
                    // over price 20%.
                    margemLucro = tabela.PrecoVenda - produto.PrecoCusto;
                    lucro = 0M;
                    markup = 0M;

                    // A zero cost or zero price leaves the matching percentage at 0 instead of
                    // dividing by zero.
                    if (produto.PrecoCusto != 0)
                    {
                        lucro = (margemLucro / produto.PrecoCusto) * 100M;
                    }
                    if (tabela.PrecoVenda != 0)
                    {
                        markup = (margemLucro / tabela.PrecoVenda) * 100M;
                    }

                    // The Markup property receives the percentage over cost and Lucro the
                    // percentage over sale price.
                    produto.Tabelas.Add(new CompraProdutoPrecoVendaConferenciaTabelaViewModel
                    {
                        NomeTabela = tabela.TabelaPreco.NomeTabela,
                        PrecoVenda = tabela.PrecoVenda,
                        Markup = lucro,
                        Lucro = markup
                    });
                }
                produtosPrecoVenda.Add(produto);
            }

            return produtosPrecoVenda;
        }

        /// <summary>
        /// Método para recuperar os produtos da compra
        /// </summary>
        public List<ViewModels.Caixa.ProdutoVisualizaViewModel> RecuperarProdutosDaCompra(Guid compraId)
        {
            // Same repository call as the price check above, returned as mapped view models.
            return _mapper.Map<List<ViewModels.Caixa.ProdutoVisualizaViewModel>>(_compraRepository.RecuperarProdutosDaCompra(compraId)).ToList();
        }

        /// <summary>
        /// Método que remove o vinculo do produto com o fornecedor
        /// </summary>
        public void RemoverVinculoProdutoFornecedor(VincularProdutoFornecedorViewModel vincularProdutoFornecedor)
        {
            // Counterpart of AdicionarVinculoProdutoFornecedor, sent as a removal command.
            _bus.SendCommand(_mapper.Map<RemoverVinculoProdutoFornecedorCommand>(vincularProdutoFornecedor));
        }

        /// <summary>
        /// Lists purchase items linked by the filter. Each end date is stretched to 23:59:59 so the
        /// whole final day is included. The caller's filter object is changed in place.
        /// </summary>
        public List<CompraItemVinculadoViewModel> CompraItemVinculado(CompraItemVinculadoFiltroViewModel filtro)
        {
            if (filtro.DataNotaFinal != null)
            {
                var auxDataNotaFinal = (DateTime)filtro.DataNotaFinal;
                // E.g. an end date of the 10th at midnight becomes the 10th at 23:59:59, so notes
                // from that day are not cut off.
                filtro.DataNotaFinal = new DateTime(auxDataNotaFinal.Year, auxDataNotaFinal.Month, auxDataNotaFinal.Day, 23, 59, 59);
            }
            if (filtro.DataEntregaFinal != null)
            {
                var auxDataEntregaFinal = (DateTime)filtro.DataEntregaFinal;
                filtro.DataEntregaFinal = new DateTime(auxDataEntregaFinal.Year, auxDataEntregaFinal.Month, auxDataEntregaFinal.Day, 23, 59, 59);
            }
            if (filtro.DataBaixaFinal != null)
            {
                var auxDataBaixaFinal = (DateTime)filtro.DataBaixaFinal;
                filtro.DataBaixaFinal = new DateTime(auxDataBaixaFinal.Year, auxDataBaixaFinal.Month, auxDataBaixaFinal.Day, 23, 59, 59);
            }

            return _mapper.Map<List<CompraItemVinculadoViewModel>>(_compraRepository.CompraItemVinculado(_mapper.Map<CompraItemVinculadoFiltroCommand>(filtro)));
        }
    }
}
