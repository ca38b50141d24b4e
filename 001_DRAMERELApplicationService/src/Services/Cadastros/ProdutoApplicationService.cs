/*
 * Handles product registration and product queries. Writes such as insert, update, delete,
 * unification, lots and sale-price changes are turned into domain commands and sent through the
 * bus. Reads go to the repositories and are mapped to view models. Most reads are scoped to the
 * company and user held in LoginCache. RecuperarPorId can withhold a product linked to a
 * confidential supplier. HistoricoProdutoPorId builds a running stock balance from sales,
 * purchases and movements, and RelatorioEstoque rolls current stock back to a past date by undoing
 * the operations made since then.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.DefinicaoAcesso;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Movimentacao.Repositories;
using DRAMEREL.Domain.Pedido.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Write methods hand off to the bus and return nothing; any validation result comes back
    /// through the handlers and notifications rather than from these methods. Read methods return
    /// repository data directly or after mapping.
    /// </summary>
    public class ProdutoApplicationService : BaseApplicationService, IProdutoApplicationService
    {

        #region Variaveis //
        /// <summary>
        /// Every dependency is assigned once in the constructor and never replaced, so one instance
        /// keeps the same repositories and bus for its whole lifetime.
        /// </summary>
        private IProdutoRepository _repository;
        private IEmpresaRepository _empresaRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IFornecedorConfidencialRepository _fornecedorConfidencialRepository;
        private IFornecedorRepository _fornecedorRepository;
        private IDefinicaoAcessoApplicationService _definicaoAcessoApplicationService;
        private ICompraRepository _compraRepository;
        private IVendaRepository _vendaRepository;
        private IMovimentacaoEstoqueRepository _movimentacaoRepository;
        #endregion //

        #region Constructor //
        /// <summary>
        /// The movement repository arrives under the parameter name
        /// movimentacaoEstoqueGrupoRepository and is stored as _movimentacaoRepository, which
        /// RelatorioEstoque uses for movement sums.
        /// </summary>
        public ProdutoApplicationService(IEmpresaRepository empresaRepository, ICompraRepository compraRepository, IVendaRepository vendaRepository, IMovimentacaoEstoqueRepository movimentacaoEstoqueGrupoRepository, IMapper mapper, IBus bus, IProdutoRepository repository, IDefinicaoAcessoApplicationService definicaoAcessoApplicationService, IFornecedorConfidencialRepository fornecedorConfidencialRepository, IFornecedorRepository fornecedorRepository)
        {

            _empresaRepository = empresaRepository;
            _vendaRepository = vendaRepository;
            _compraRepository = compraRepository;
            _movimentacaoRepository = movimentacaoEstoqueGrupoRepository;
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
            _fornecedorConfidencialRepository = fornecedorConfidencialRepository;
            _fornecedorRepository = fornecedorRepository;
            _definicaoAcessoApplicationService = definicaoAcessoApplicationService;

        }
        #endregion //

        #region Metodos //
        /// <summary>
        /// Copies the view model into one InserirProdutoCommand with a nested stock command. An
        /// empty CodigoAnp is sent as null, and the argument that follows it is always null here.
        /// After the command is built, the starting stock quantity is set on the nested stock
        /// command before the command is sent.
        /// </summary>
        public void Inserir(ProdutoViewModel c)
        {
            var inserir = new InserirProdutoCommand(c.Id, c.NomeProduto, c.ProdutoGrupoId, c.ProdutoSubgrupoId, c.ProdutoMarcaId, c.ProdutoModeloId, c.CodigoBarra,
                c.UnidadeId, c.Ncm, c.Cest, c.Origem, c.PisCofinsCstVenda, c.PisCofinsCstCompra, c.PisCofinsNaturezaReceita, c.FornecedorId, new InserirProdutoEstoqueCommand(c.Estoque.Id, c.Estoque.Tributo,
                c.Estoque.AliquotaIcms, c.Estoque.ReducaoIcms, c.Estoque.IvaST, c.Estoque.PrecoCompra, c.Estoque.PrecoCusto,
                c.Estoque.Lucro, c.Estoque.PrecoVendaVista, c.Estoque.PrecoVendaPrazo, c.Estoque.ProdutoRevenda, c.Estoque.ProdutoUsoConsumo,
                c.Estoque.Favorito), string.IsNullOrEmpty(c.CodigoAnp) ? null : c.CodigoAnp, null, c.BalancaIntegracao,
                c.BalancaCodigoProduto, c.BalancaDiasVencimento, c.ProdutoInformacaoNutricionalId, c.ProdutoInformacaoExtraId, c.Sku, c.Customizavel, c.CustoBase, c.TipoCustoBaseId,
                c.Imagem, c.CodigoReferencia, c.Referencia, c.PorcentagemDescontoMaximo, c.PorcentagemComissao, c.FamiliaId, c.TextoEtiqueta, c.IbsCbsCST, c.IbsCbsClassificacaoTributaria, c.IbsAliquotaEstadual,
                c.IbsAliquotaEstadualReducao, c.IbsAliquotaMunicipal, c.IbsAliquotaMunicipalReducao, c.CbsAliquota, c.CbsAliquotaReducao);

            // The child collections (ingredients, price tables, lots, special client prices) are
            // copied item by item into the command's own lists, so each view model entry becomes
            // one child command in the same order.
            c.Ingredientes.ForEach(x => inserir.Ingredientes.Add(new ProdutoIngredienteCommand(x.ProdutoIngredienteId, x.Quantidade)));
            c.TabelaPreco.ForEach(x => inserir.TabelaPreco.Add(new ProdutoTabelaPrecoValorCommand(x.TabelaPrecoId, x.Lucro, x.PrecoVenda)));
            c.Lotes.ForEach(x => inserir.Lotes.Add(new ProdutoLoteCommand(x.Id, x.NumeroLote, x.DataVencimento)));
            c.PrecosEspeciais.ForEach(x => inserir.PrecosEspeciais.Add(new ClientePrecoEspecialCommand(x.ClienteId, x.PrecoVenda)));
            ((InserirProdutoEstoqueCommand)(object)inserir.Estoque).IniciarEstoque(c.Estoque.Estoque);

            // By this point the nested stock command already carries c.Estoque.Estoque as the
            // initial quantity. Atualizar does not take this step, so only insertion sets stock
            // this way.
            _bus.SendCommand(inserir);
        }
        /// <summary>
        /// Mirrors Inserir with three differences. The stock command also receives Ativo,
        /// CodigoAntigo is passed with empty turned into null, and a literal false follows
        /// BalancaDiasVencimento. No initial stock quantity is set, so updating a product does not
        /// reset its stock through this command.
        /// </summary>
        public void Atualizar(ProdutoViewModel c)
        {
            var atualizar = new AtualizarProdutoCommand(c.Id, c.NomeProduto, c.ProdutoGrupoId, c.ProdutoSubgrupoId, c.ProdutoMarcaId, c.ProdutoModeloId, c.CodigoBarra,
                c.UnidadeId, c.Ncm, c.Cest, c.Origem, c.PisCofinsCstVenda, c.PisCofinsCstCompra, c.PisCofinsNaturezaReceita, c.FornecedorId, new AtualizarProdutoEstoqueCommand(c.Estoque.Id, c.Estoque.Tributo,
                c.Estoque.AliquotaIcms, c.Estoque.ReducaoIcms, c.Estoque.IvaST, c.Estoque.PrecoCompra, c.Estoque.PrecoCusto,
                c.Estoque.Lucro, c.Estoque.PrecoVendaVista, c.Estoque.PrecoVendaPrazo, c.Estoque.ProdutoRevenda, c.Estoque.ProdutoUsoConsumo, c.Estoque.Ativo,
                c.Estoque.Favorito), string.IsNullOrEmpty(c.CodigoAnp) ? null : c.CodigoAnp, string.IsNullOrEmpty(c.CodigoAntigo) ? null : c.CodigoAntigo, c.BalancaIntegracao,
                c.BalancaCodigoProduto, c.BalancaDiasVencimento, false, c.ProdutoInformacaoNutricionalId, c.ProdutoInformacaoExtraId, c.Sku, c.Customizavel, c.CustoBase, c.TipoCustoBaseId,
                c.Imagem, c.CodigoReferencia, c.Referencia, c.PorcentagemDescontoMaximo, c.PorcentagemComissao, c.FamiliaId, c.TextoEtiqueta, c.IbsCbsCST, c.IbsCbsClassificacaoTributaria, c.IbsAliquotaEstadual,
                c.IbsAliquotaEstadualReducao, c.IbsAliquotaMunicipal, c.IbsAliquotaMunicipalReducao, c.CbsAliquota, c.CbsAliquotaReducao);

            c.Ingredientes.ForEach(x => atualizar.Ingredientes.Add(new ProdutoIngredienteCommand(x.ProdutoIngredienteId, x.Quantidade)));
            c.TabelaPreco.ForEach(x => atualizar.TabelaPreco.Add(new ProdutoTabelaPrecoValorCommand(x.TabelaPrecoId, x.Lucro, x.PrecoVenda)));
            c.Lotes.ForEach(x => atualizar.Lotes.Add(new ProdutoLoteCommand(x.Id, x.NumeroLote, x.DataVencimento)));
            c.PrecosEspeciais.ForEach(x => atualizar.PrecosEspeciais.Add(new ClientePrecoEspecialCommand(x.ClienteId, x.PrecoVenda)));

            _bus.SendCommand(atualizar);
        }
        /// <summary>
        /// Convenience overload that searches with a default, freshly constructed filter.
        /// </summary>
        public IEnumerable<ProdutoBuscarCommand> ProcurarPorTexto(string texto, byte empresaId, bool buscarProdutoPorcentagem)
        {
            return ProcurarPorTexto(texto, empresaId, buscarProdutoPorcentagem, new ProdutoProcuraFiltroViewModel());
        }
        public IEnumerable<ProdutoBuscarCommand> ProcurarPorTexto(string texto, byte empresaId, bool buscarProdutoPorcentagem, ProdutoProcuraFiltroViewModel filtro)
        {
            // The company is loaded only to get its photo folder; each search result then loads
            // its picture from PastaFotos.
            var empresa = _empresaRepository.RecuperarPorId(empresaId);
            // ToList materializes the search results so that every item can have its photo loaded
            // before the list is returned.
            var lista = _repository.ProcurarPorTexto(new ProdutoProcuraFiltroCommand(texto, filtro.ProdutoBusca, empresaId, buscarProdutoPorcentagem, filtro.TabelaPrecoId, filtro.Eliminado, filtro.ProdutoGrupoId)).ToList();
            lista.ForEach(x => x.CarregarFoto(empresa.PastaFotos));

            return lista;
        }
        public ProdutoViewModel RecuperarPorId(Guid id)
        {
            // The product is mapped first. If the repository finds nothing, produto is null and is
            // returned as null without any notification.
            var produto = _mapper.Map<ProdutoViewModel>(_repository.RecuperarPorId(id));
            // Users allowed to see confidential suppliers skip the check entirely. For everyone
            // else, the check runs only when the product has a supplier that has a non-empty
            // document.
            if (!_definicaoAcessoApplicationService.UsuarioAcessoFornecedorConfidencial(LoginCache.UsuarioId))
            {
                if (produto?.FornecedorId != null)
                {
                    var fornecedores = _fornecedorConfidencialRepository.RecuperarTodosPorEmpresaId(LoginCache.Empresa.Id);
                    var fornecedor = _fornecedorRepository.RecuperarPorId(produto.FornecedorId.Value);
                    if (fornecedor != null)
                    {
                        if (fornecedor.Pessoa.CpfCnpj != null)
                        {
                            if (!string.IsNullOrEmpty(fornecedor.Pessoa.CpfCnpj.Documento))
                            {
                                // Compares the first eight characters of the supplier's document
                                // with the start of each confidential supplier's document for the
                                // logged company. For example, a document "12345678000199" is
                                // matched by prefix "12345678", so any confidential supplier
                                // sharing that prefix blocks access.
                                var result = fornecedores.Where(x => x.Fornecedor.Pessoa.CpfCnpj.Documento.StartsWith(fornecedor.Pessoa.CpfCnpj.Documento.Substring(0, 8)));
                                if (result.Any())
                                {
                                    // On a match, the caller receives null and a
                                    // DomainNotification explaining the missing permission,
                                    // instead of the product.
                                    _bus.RaiseEvent(new DomainNotification("Erro", "Usuário sem permissão para acessar o cadastro deste produto!"));
                                    return null;
                                }
                             }
                        }
                    }
                }
             }

            return produto;
        }
        public void Eliminar(Guid id)
        {
            // Deletion is only requested here; the EliminarProdutoCommand handler decides what
            // removing a product means.
            _bus.SendCommand(new EliminarProdutoCommand(id));
        }
        public ProdutoBuscarCommand ProcurarPorId(Guid id)
        {
            // Lookup is limited to the company of the logged user, so the same id can yield
            // nothing for another company.
            return _repository.ProcurarPorId(id, LoginCache.Empresa.Id);
        }
        public IEnumerable<ProdutoViewModel> RecuperarTodos()
        {
            // Builds a ProdutoFiltroCommand from nulls, false flags and an empty id list, then
            // maps every returned product to a view model.
            return _mapper.Map<List<ProdutoViewModel>>(_repository.RecuperarTodos(new ProdutoFiltroCommand(null, null, null, null, false, new List<Guid>(), false, false)));
        }
        public void Unificar(ProdutoUnificacaoViewModel unificacao)
        {
            // AutoMapper builds the unification command directly from the view model; the bus
            // handler performs the merge.
            _bus.SendCommand(_mapper.Map<ProdutoUnificacaoCommand>(unificacao));
        }


        public ProdutoHistoricoViewModel HistoricoProdutoPorId(Guid id)
        {
            // The header product and all three operation sources are read for the logged company
            // only.
            var produto = _repository.ProcurarPorId(id, LoginCache.Empresa.Id);
            var historico = new ProdutoHistoricoViewModel { Produto = produto };
            historico.Operacoes = new List<ProdutoHistoricoOperacaoViewModel>();

            var listaOperacoesCommand = new List<ProdutoHistoricoOperacaoCommand>();
            listaOperacoesCommand.AddRange(_repository.OperacoesVendasPorProdutoId(id, LoginCache.Empresa.Id));
            listaOperacoesCommand.AddRange(_repository.OperacoesComprasPorProdutoId(id, LoginCache.Empresa.Id));
            listaOperacoesCommand.AddRange(_repository.OperacoesMovimentacoesPorProdutoId(id, LoginCache.Empresa.Id));

            // Sales, purchases and movements are merged and then sorted by launch date. LINQ
            // OrderBy is stable, so operations with the same date keep their insertion order:
            // sales, then purchases, then movements.
            var listaOperacoesOrdenadas = listaOperacoesCommand.OrderBy(x => x.DataLancamento).ToList();
            // The balance starts at zero, so Saldo is the sum of the listed operations rather than
            // the stock stored on the product. For example, entries (+10, 0) then (0, 3) give
            // balances 10 and 7.
            decimal acumuladorSaldo = 0;
            foreach (var item in listaOperacoesOrdenadas)
            {
                acumuladorSaldo += (item.Entrada - item.Saida);
                historico.Operacoes.Add(new ProdutoHistoricoOperacaoViewModel { OperacaoId = item.OperacaoId, Usuario = item.Usuario, DataLancamento = item.DataLancamento, Historico = item.Historico, Entrada = item.Entrada, Saida = item.Saida, Tipo = item.Tipo, Saldo = acumuladorSaldo });
            }
            return historico;
        }
        public List<ProdutoBuscarCommand> ProcurarProdutoGrupoId(Guid produtoGrupoId)
        {
            // Returns products of one group within the logged company.
            return _repository.ProcurarPorProdutoGrupoId(produtoGrupoId, LoginCache.Empresa.Id);
        }
        public List<ProdutoBuscarCommand> ProdutosFavoritos()
        {
            // Returns the logged company's products marked as favorites.
            return _repository.ProcurarPorFavoritos(LoginCache.Empresa.Id);
        }

        public ProdutoPrecoQuantidadeViewModel RecuperarPrecoPorQuantidade(Guid produtoId, byte empresaId, decimal quantidade)
        {
            // Quantity price tiers for the product in the given company. With no tiers, the method
            // returns null.
            var precoQuantidades = _repository.RecuperarPrecoPorQuantidade(produtoId, empresaId);
            if (precoQuantidades == null || precoQuantidades.Count == 0)
                return null;

            // Both bounds are inclusive and the first matching tier wins. With tiers 1–9 and
            // 10–49, a quantity of 10 selects the second tier; a quantity of 50 matches none and
            // the method returns null.
            var preco = precoQuantidades.Where(x => x.QuantidadeInicial <= quantidade && x.QuantidadeFinal >= quantidade).FirstOrDefault();
            if (preco == null)
                return null;

            return new ProdutoPrecoQuantidadeViewModel { Id = preco.Id, QuantidadeInicial = preco.QuantidadeInicial, QuantidadeFinal = preco.QuantidadeFinal, PrecoVista = preco.PrecoVista, PrecoPrazo = preco.PrecoPrazo };
        }

        public void AtualizarPrecoVenda(ProdutoAtualizarPrecoVendaViewModel atualizacao)
        {
            var command = new ProdutoAtualizarPrecoVendaCommand(atualizacao.UsuarioId, atualizacao.ProdutoId, atualizacao.EmpresaId, atualizacao.Estoque);
            // Each price is sent with a profit of 0, so only the sale price from the view model
            // reaches the command.
            atualizacao.Precos.ForEach(x => command.Precos.Add(new ProdutoTabelaPrecoValorCommand(x.TabelaPrecoId, 0, x.PrecoVenda)));

            _bus.SendCommand(command);
        }

        public List<RelatorioEstoqueViewModel> RelatorioEstoque(RelatorioEstoqueFiltroViewModel filtro)
        {
            // Starts from every stock row of the chosen company, then narrows the list in place by
            // the resale flag and by group when these filters are set.
            var listaProdutos = _repository.RecuperarEstoquesPorEmpresaId(filtro.EmpresaId);

            if (filtro.ApenasProdutoRevenda)
                listaProdutos.RemoveAll(x => x.ProdutoRevenda == false);

            if (filtro.ProdutoGrupoId != null)
                listaProdutos.RemoveAll(x => x.Produto.ProdutoGrupoId != filtro.ProdutoGrupoId);

            var listaModel = new List<RelatorioEstoqueViewModel>();
            foreach (var item in listaProdutos)
            {
                // Each row reads the product's price in the cash table one by one; a product with
                // no entry in that table is listed with price 0.
                var tabelaPreco = _repository.RecuperarProdutoTabelaPrecoPorId(item.ProdutoId, TabelaPreco.Factory.Vista.Id);
                listaModel.Add(new RelatorioEstoqueViewModel { ProdutoId = item.ProdutoId, CodigoBarra = item.Produto.CodigoBarra, Estoque = item.Estoque, NomeGrupo = item.Produto.ProdutoGrupo.NomeGrupo, NomeProduto = item.Produto.NomeProduto, PrecoCusto = item.PrecoCusto, PrecoVendaVista = tabelaPreco?.PrecoVenda ?? 0, Sku = item.Produto.Sku });
            }
            // Rows are sorted by product name before the stock roll-back and the stock-sign
            // filter, so the returned order is always alphabetical.
            listaModel = listaModel.OrderBy(x => x.NomeProduto).ToList();

            // For a past position date, the operations made since that date are undone. Purchases
            // are subtracted, sales are added back and movement sums are subtracted. For example,
            // stock 50 with purchases 20, sales 5 and movements 3 since then gives 50 − 20 + 5 − 3
            // = 32. Today or a future date keeps the current stock.
            if (filtro.DataPosicao < DateTime.Today)
            {
                foreach (var item in listaModel)
                {
                    // This costs three repository calls per product, on top of the per-row price
                    // lookup above.
                    item.Estoque -= _compraRepository.SomarComprasItemAPartirDeUmaData(filtro.EmpresaId, item.ProdutoId, filtro.DataPosicao);
                    item.Estoque += _vendaRepository.SomarVendasItemAPartirDeUmaData(filtro.EmpresaId, item.ProdutoId, filtro.DataPosicao);
                    item.Estoque -= _movimentacaoRepository.SomarMovimentacoesItemAPartirDeUmaData(filtro.EmpresaId, item.ProdutoId, filtro.DataPosicao);
                }
            }

            // The sign filter runs after the roll-back, so it applies to stock at the position
            // date. Any TipoEstoque other than these two keeps every row.
            if (filtro.TipoEstoque == ETipoEstoque.MaiorQueZero)
            {
                listaModel.RemoveAll(x => x.Estoque <= 0);
            }
            else if (filtro.TipoEstoque == ETipoEstoque.MenorQueZero)
            {
                listaModel.RemoveAll(x => x.Estoque >= 0);
            }

            return listaModel;
        }
        public int NovoCodigoBalanca()
        {
            // The next scale code is the highest one in use plus one, or 1 when no product has a
            // scale code. For example, a last code of 57 gives 58.
            var ultimoCodigo = _repository.UltimoCodigoBalanca();

            if (ultimoCodigo == null)
                return 1;
            else
                return ultimoCodigo.Value + 1;
        }
        public void InserirProdutoLote(ProdutoLoteViewModel lote)
        {
            // The lot is created with its product id. The update at 261 sends only number and
            // expiry, so an existing lot's product cannot be changed through this service.
            _bus.SendCommand(new InserirProdutoLoteCommand(lote.Id, lote.ProdutoId, lote.NumeroLote, lote.DataVencimento));
        }
        public void AtualizarProdutoLote(ProdutoLoteViewModel lote)
        {
            _bus.SendCommand(new AtualizarProdutoLoteCommand(lote.Id, lote.NumeroLote, lote.DataVencimento));
        }
        public void ArquivarProdutoLote(Guid produtoLoteId)
        {
            // Lots are archived by id rather than deleted; the command handler decides what
            // archiving does.
            _bus.SendCommand(new ArquivarProdutoLoteCommand(produtoLoteId));
        }
        public List<ProdutoLoteViewModel> RecuperarLotesPorProdutoId(Guid produtoId)
        {
            // Projects the product's lots one to one into view models.
            return _repository.RecuperarLotesPorProdutoId(produtoId).Select(x => new ProdutoLoteViewModel { Id = x.Id, ProdutoId = x.ProdutoId, NumeroLote = x.NumeroLote, DataVencimento = x.DataVencimento }).ToList();
        }
        public decimal RecuperarPrecoPorTabelaId(Guid produtoId, Guid tabelaId)
        {
            // A product with no entry in the given price table yields 0 instead of null, so
            // callers cannot tell a missing entry from a zero price.
            var preco = _repository.RecuperarProdutoTabelaPrecoPorId(produtoId, tabelaId);
            if (preco == null)
                return 0;
            return preco.PrecoVenda;
        }
        public List<ProdutoLoteVencimentoViewModel> RecuperarLotes()
        {
            var retorno = new List<ProdutoLoteVencimentoViewModel>();

            // Flattens each lot together with its product's code, name and barcode into one row
            // for expiry listings.
            _repository.RecuperarLotes().ForEach(x =>
            {
                retorno.Add(new ProdutoLoteVencimentoViewModel
                {
                    ProdutoId = x.ProdutoId,
                    CodigoProduto = x.Produto.CodigoProduto,
                    NomeProduto = x.Produto.NomeProduto,
                    CodigoBarra = x.Produto.CodigoBarra,
                    ProdutoLoteId = x.Id,
                    NumeroLote = x.NumeroLote,
                    DataVencimento = x.DataVencimento,
                });
            });

            return retorno;
        }
        public decimal RecuperarLucroPorTabelaId(Guid produtoId, Guid tabelaPrecoId)
        {
            // Same lookup as RecuperarPrecoPorTabelaId, but returns the profit; a missing entry
            // also gives 0.
            var preco = _repository.RecuperarProdutoTabelaPrecoPorId(produtoId, tabelaPrecoId);
            if (preco == null)
                return 0;
            return preco.Lucro;
        }
        public List<ProdutoEstoqueAlteracaoCustoViewModel> HistoricoAlteracaoCusto(Guid produtoEstoqueId)
        {
            // Each cost change is projected with its launch date and with the user's name, reached
            // through the launch, employee and person records.
            return _repository.RecuperarHistoricoAlteracaoCusto(produtoEstoqueId).Select(x => new ProdutoEstoqueAlteracaoCustoViewModel
            {
                DataLancamento = x.Lancamento.DataLancamento,
                OrigemAlteracaoPreco = x.OrigemAlteracaoPreco,
                TipoPrecoAlterado = x.TipoPrecoAlterado,
                Usuario = x.Lancamento.Usuario.Funcionario.Pessoa.Nome,
                PrecoAnterior = x.PrecoAnterior,
                PrecoAtual = x.PrecoAtual,
            }).ToList();
        }
        #endregion //
    }
}
