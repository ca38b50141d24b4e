/*
 * Records purchases against stock and finance, reverses them, and keeps the mapping between a
 * supplier's product code and a product. Inserting builds a Lancamento, the Compra with its lines
 * and an optional Financeiro, then in one transaction registers missing units, links products to
 * the supplier, adds quantities to stock, updates costs and price tables, upserts lots and saves
 * the purchase and finance entry. Eliminating subtracts the same quantities, deletes the linked
 * Financeiro and then the purchase. The three link handlers write and commit without calling
 * BeginTransaction. Exceptions inside the transactional handlers are reported as
 * DomainNotification events on the bus, not rethrown.
 */
using Include.Core.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCompra.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands
{
    /// <summary>
    /// One handler per command type; each one ends with Commit, and calls Rollback only when Commit
    /// returns false.
    /// </summary>
    public class CompraCommandHandler : CommandHandler,
        IHandler<InserirCompraCommand>,
        IHandler<EliminarCompraCommand>,
        IHandler<IncluirVinculoProdutoFornecedorCommand>,
        IHandler<RemoverVinculoProdutoFornecedorCommand>,
        IHandler<AtualizarVinculoProdutoFornecedorCommand>
    {
        private ICompraRepository _compraRepository;
        private IProdutoRepository _produtoRepository;
        private IFinanceiroRepository _financeiroRepository;
        private IUnidadeRepository _unidadeRepository;
        private IFornecedorProdutoRepository _fornecedorProdutoRepository;
        private IFornecedorRepository _fornecedorRepository;
        /// <summary>
        /// Only the bus is readonly; it is used here solely to raise error notifications,
        /// separately from the bus passed to the base class.
        /// </summary>
        private readonly IBus _bus;
        private IProdutoEstoqueRepository _produtoEstoqueRepository;

        public CompraCommandHandler(
            IProdutoEstoqueRepository produtoEstoqueRepository,
            IFornecedorRepository fornecedorRepository,
            IFornecedorProdutoRepository fornecedorProdutoRepository,
            ICompraRepository compraRepository,
            IFinanceiroRepository financeiroRepository,
            IProdutoRepository produtoRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications,
            IUnidadeRepository unidadeRepository)
            : base(uow, bus, notifications)
        {
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _fornecedorRepository = fornecedorRepository;
            _fornecedorProdutoRepository = fornecedorProdutoRepository;
            _compraRepository = compraRepository;
            _produtoRepository = produtoRepository;
            _financeiroRepository = financeiroRepository;
            _unidadeRepository = unidadeRepository;
            _bus = bus;
        }

        public void Handle(InserirCompraCommand message)
        {
            // The Lancamento's Id ties together the purchase, its Financeiro and any cost-history
            // rows written below, and Eliminar later finds the Financeiro through it. User and
            // company come from LoginCache and the time is the local clock.
            Lancamento l = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            Compra c = new Compra(
                message.Id,
                l.Id,
                message.DataNota,
                message.DataEntrega,
                message.NumeroNota,
                message.Serie,
                message.ChaveAcesso,
                message.PessoaId,
                message.TotalProduto,
                message.Desconto,
                message.TotalIcms,
                message.TotalIpi,
                message.TotalSt,
                message.TotalPis,
                message.TotalCofins,
                message.TotalFrete,
                message.FreteIncluso,
                message.TotalOutros,
                message.TotalFcpSt,
                message.TotalCompra,
                message.TotalPago,
                message.AtualizaEstoque,
                LoginCache.Empresa.Id,
                message.AtualizarCusto
                );

            // Stays null unless FinanceiroLancado is set, which is why every later use of it
            // repeats that same check.
            Financeiro financeiro = null;

            if (message.FinanceiroLancado)
            {
                // Built before the transaction from the message's payments as an expense tagged
                // "COMPRA" in the purchases account group; it is only persisted near the end of
                // the transaction.
                financeiro = Financeiro.FinanceiroFactory.NovoFinanceiro(
                    l.Id,
                    c.PessoaId,
                    "COMPRA",
                    ETipoConta.Despesa,
                    c.NumeroNota,
                    message.Pagamentos,
                    ContaGrupo.ContaGrupoFatory.ComprasId(),
                    Guid.Empty
                    );
            }


            // Lines get fresh ids and are attached to the purchase before the transaction, because
            // the quantity totals below are read from c.CompraProdutos, not from the message.
            foreach (var command in message.Produtos)
            {
                CompraProduto i = new CompraProduto(
                    Guid.NewGuid(),
                    c.Id,
                    command.ProdutoId,
                    command.FiscalNaturezaId,
                    command.Quantidade,
                    command.Preco,
                    command.TotalProduto,
                    command.TotalDesconto,
                    command.TotalOutros,
                    command.TotalFrete,
                    command.BaseIcms,
                    command.ReducaoIcms,
                    command.AliquotaIcms,
                    command.TotalIcms,
                    command.CstIpi,
                    command.BaseIpi,
                    command.AliquotaIpi,
                    command.TotalIpi,
                    command.MvaSt,
                    command.BaseIcmsSt,
                    command.ReducaoIcmsSt,
                    command.AliquotaIcmsSt,
                    command.TotalIcmsSt,
                    command.CstPisCofins,
                    command.BasePisCofins,
                    command.AliquotaPis,
                    command.TotalPis,
                    command.AliquotaCofins,
                    command.TotalCofins,
                    command.Unidade,
                    command.Cfop,
                    command.CstIcms,
                    command.FracaoVenda,
                    command.PrecoCustoMedio,
                    command.TotalFcpSt,
                    command.QuantidadeComercial,
                    command.PrecoComercial,
                    command.UnidadeComercial
                    );


                c.CompraProdutos.Add(i);


            }

            try
            {
                BeginTransaction();

                // Totals per product in sale units: each line contributes Quantidade times
                // FracaoVenda. For example, lines of 2 × 12 and 1 × 6 for one product give 30
                // units added to stock.
                var totalCompraProdutos = c.CompraProdutos.GroupBy(x => new
                {
                    x.ProdutoId
                })
                                                          .Select(g => new
                                                          {
                                                              ProdutoId = g.Key.ProdutoId,
                                                              Quantidade = g.Sum(q => (q.Quantidade * q.FracaoVenda)),
                                                          });

                // Grouping happens before ToUpper, so units spelled with different case arrive as
                // separate entries with the same upper-case text; each is checked with
                // ExisteUnidade before insertion.
                var unidadesComercial = c.CompraProdutos.Where(x => x.UnidadeComercial != null).GroupBy(x => x.UnidadeComercial).Select(x => x.Key.ToUpper());

                if (unidadesComercial != null && unidadesComercial.Any())
                {
                    foreach (var unidade in unidadesComercial)
                    {
                        if (unidade != null && !_unidadeRepository.ExisteUnidade(unidade.ToUpper()))
                        {
                            // A unit unknown to the register is created on the fly with a
                            // generated description and a fixed value of 1.
                            _unidadeRepository.Inserir(new Unidade(unidade, $"DESCRICAO {unidade}", 1));
                        }
                    }
                }

                // The supplier is resolved once from the purchase's PessoaId, and its Id is used
                // for every product link below.
                var fornecedor = _fornecedorRepository.RecuperarPorPessoaId(message.PessoaId);

                foreach (var item in totalCompraProdutos)
                {
                    // Every product in the purchase gets a supplier-product link if it has none
                    // yet, whatever the stock outcome.
                    if (!_fornecedorProdutoRepository.ExisteFornecedorProduto(item.ProdutoId, fornecedor.Id))
                        _fornecedorProdutoRepository.Inserir(new FornecedorProduto(item.ProdutoId, fornecedor.Id));

                    var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(item.ProdutoId, c.EmpresaId);

                    // No stock record for this company: one is created holding the purchased
                    // quantity, with prices set only when costs are to be updated.
                    if (produtoEstoque == null)
                    {
                        var precoCompra = default(decimal);
                        var precoCustoMedio = default(decimal);
                        var lucro = default(decimal);
                        var precoVendaVista = default(decimal);
                        var precoVendaPrazo = default(decimal);

                        // FirstOrDefault takes the first message line for the product, so when a
                        // product appears on several lines only that line's price and average cost
                        // are used.
                        var compraProduto = message.Produtos.Where(x => x.ProdutoId == item.ProdutoId).FirstOrDefault();

                        if (message.AtualizarCusto != EOpcaoAtualizarCusto.NaoAtualizar && compraProduto != null)
                        {
                            // Price per sale unit: a Preco of 60 with FracaoVenda 12 gives 5; a
                            // fraction of 0 keeps the price as is.
                            precoCompra = compraProduto.FracaoVenda != 0 ? compraProduto.Preco / compraProduto.FracaoVenda : compraProduto.Preco;
                            precoCustoMedio = compraProduto.PrecoCustoMedio;
                        }

                        _produtoRepository.InserirEstoque(new ProdutoEstoque(
                            Guid.NewGuid(),
                            item.ProdutoId,
                            c.EmpresaId,
                            EFiscalTributo.Tributado,
                            0,
                            0,
                            0,
                            item.Quantidade,
                            precoCompra,
                            precoCustoMedio,
                            lucro,
                            precoVendaVista,
                            precoVendaPrazo,
                            true,
                            false,
                            true,
                            false
                            ));
                    }
                    else
                    {
                        // Existing stock: the summed quantity is added first, and the record is
                        // saved at the end of this branch whether or not costs change.
                        produtoEstoque.AdicionarNoEstoque(item.Quantidade);

                        if (c.AtualizarCusto != EOpcaoAtualizarCusto.NaoAtualizar)
                        {
                            var compraProduto = message.Produtos.Where(x => x.ProdutoId == item.ProdutoId).FirstOrDefault();

                            // The third argument is the price per sale unit, as above (60 / 12 =
                            // 5). AtualizarCusto returns true when it changed something; only then
                            // is each entry in AlteracoesCustos written as cost history.
                            if (produtoEstoque.AtualizarCusto(
                                    l.Id,
                                    EOrigemAlteracaoPreco.Compra,
                                    compraProduto.Preco / compraProduto.FracaoVenda,
                                    compraProduto.PrecoCustoMedio,
                                    0,
                                    0,
                                    0
                                ))
                            {
                                foreach (var precoHistorico in produtoEstoque.AlteracoesCustos)
                                {
                                    _produtoEstoqueRepository.InserirAlteracaoCusto(precoHistorico);
                                }
                            }

                            var compra = message.Produtos.Where(x => x.ProdutoId == item.ProdutoId).FirstOrDefault();

                            // Each price table entry carried on the first matching purchase line
                            // overwrites that product's stored profit and price in the matching
                            // table.
                            foreach (var tabelaPreco in compra.TabelaPreco)
                            {
                                var produtoTabelaPreco = _produtoRepository.RecuperarProdutoTabelaPrecoPorId(item.ProdutoId, tabelaPreco.TabelaPrecoId);
                                produtoTabelaPreco.Atualizar(tabelaPreco.Lucro, tabelaPreco.Preco);

                                _produtoRepository.AtualizarProdutoTabelaPreco(produtoTabelaPreco);
                            }
                        }
                        _produtoRepository.AtualizarEstoque(produtoEstoque);
                    }
                }

                var lotesCommand = new List<InserirProdutoLoteCommand>();

                // Lot data is collected from every line that has lots, so a product spread over
                // several lines contributes all of its lots.
                foreach (var item in message.Produtos.Where(x => x.Lotes.Any()))
                {
                    foreach (var lote in item.Lotes)
                    {
                        lotesCommand.Add(new InserirProdutoLoteCommand(Guid.Empty, item.ProdutoId, lote.NumeroLote, lote.DataVencimento));
                    }
                }

                // Repeated product and lot-number pairs collapse to one entry. Given two expiry
                // dates for the same lot, Min keeps the earlier one.
                foreach (var item in lotesCommand
                    .GroupBy(x => new { x.ProdutoId, x.NumeroLote })
                    .Select(x => new { x.Key.ProdutoId, x.Key.NumeroLote, DataVencimento = x.Min(l => l.DataVencimento) }))
                {
                    // An existing lot is updated in place; otherwise a new lot is inserted with a
                    // fresh id, so the Guid.Empty in the collected commands is never stored.
                    var lote = _produtoRepository.RecuperarLotePorProdutoIdNumeroLote(item.ProdutoId, item.NumeroLote);

                    if (lote != null)
                    {
                        lote.AtualizarNumeroLote(item.NumeroLote);
                        lote.AtualizarDataVencimento(item.DataVencimento);

                        _produtoRepository.AtualizarLote(lote);
                    }
                    else
                    {
                        _produtoRepository.InserirLote(new ProdutoLote(Guid.NewGuid(), item.ProdutoId, item.NumeroLote, item.DataVencimento, false));
                    }

                }

                // The Lancamento is attached only now, after all stock, cost and lot writes. The
                // purchase and its lines are then inserted, followed by the Financeiro when one
                // was built.
                c.Lancamento = l;
                if (message.FinanceiroLancado)
                    financeiro.Lancamento = l;

                _compraRepository.InserirCompra(c);

                if (message.FinanceiroLancado)
                    _financeiroRepository.Inserir(financeiro);

            }
            catch (Exception ex)
            {
                // The exception message is appended after a line break to the user-facing error.
                // The finally block still runs after this return, so Commit is attempted on this
                // path too.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível inserir a compra!" + Strings.CrLf() + "Mensagem: " + ex.Message));
                return;
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        public void Handle(EliminarCompraCommand message)
        {
            // An unknown id raises a notification and returns before any transaction starts or any
            // commit runs.
            Compra c = _compraRepository.RecuperarPorId(message.Id);

            if (c == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Código de compra não localizado!"));
                return;
            }

            try
            {
                BeginTransaction();

                // Uses the same per-product total as insertion (Quantidade × FracaoVenda), so each
                // product loses exactly the amount that purchase added.
                var totalCompraProdutos = c.CompraProdutos.GroupBy(x => new
                {
                    x.ProdutoId
                })
                                                          .Select(g => new
                                                          {
                                                              ProdutoId = g.Key.ProdutoId,
                                                              Quantidade = g.Sum(q => (q.Quantidade * q.FracaoVenda)),
                                                          });

                foreach (var item in totalCompraProdutos)
                {
                    var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(item.ProdutoId, c.EmpresaId);

                    // With no stock record, one is created holding the negated total, for example
                    // -30 for the 30 units above, with every price at zero.
                    if (produtoEstoque == null)
                    {
                        _produtoRepository.InserirEstoque(new ProdutoEstoque(
                            Guid.NewGuid(),
                            item.ProdutoId,
                            c.EmpresaId,
                            EFiscalTributo.Tributado,
                            0,
                            0,
                            0,
                            -item.Quantidade,
                            0,
                            0,
                            0,
                            0,
                            0,
                            true,
                            false,
                            true,
                            false
                            ));
                    }
                    else
                    {
                        produtoEstoque.RemoverDoEstoque(item.Quantidade);
                        _produtoRepository.AtualizarEstoque(produtoEstoque);
                    }
                }

                // The finance entry is found through the purchase's LancamentoId and deleted when
                // present; purchases saved without finance simply skip this step.
                var financeiro = _financeiroRepository.RetornarFinanceiroPorLancamentoId(c.LancamentoId);

                if (financeiro != null)
                {
                    _financeiroRepository.Eliminar(financeiro);
                }

                // The purchase is deleted last, after the stock and finance changes that depend on
                // its lines and LancamentoId.
                _compraRepository.EliminarCompra(c);

            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar a compra selecionada!" + Strings.CrLf() + "Mensagem: " + ex.Message));
                return;
            }
            finally
            {
                if (!Commit())
                {
                    Rollback();
                }
            }
        }

        public void Handle(IncluirVinculoProdutoFornecedorCommand message)
        {
            // Links are keyed by the supplier's own product code together with the supplier id.
            var produtoFornecedor = _produtoRepository.RecuperarPorCodigoProdutoFornecedor(message.CodigoProdutoFornecedor, message.FornecedorId);

            if (produtoFornecedor == null)
            {
                _produtoRepository.InserirCodigoProdutoFornecedor(
                    new CompraProdutoFornecedorCodigo(
                        Guid.NewGuid(),
                        message.CodigoProdutoFornecedor,
                        message.ProdutoId,
                        message.FornecedorId,
                        message.FracaoVenda
                    ));
            }
            else
            {
                // An existing link is replaced by a new object that reuses its stored Id, so
                // product and FracaoVenda are overwritten with the message values.
                _produtoRepository.AtualizarCodigoProdutoFornecedor(
                    new CompraProdutoFornecedorCodigo(
                        produtoFornecedor.Id,
                        message.CodigoProdutoFornecedor,
                        message.ProdutoId,
                        message.FornecedorId,
                        message.FracaoVenda
                    ));
            }

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(RemoverVinculoProdutoFornecedorCommand message)
        {
            var produtoFornecedor = _produtoRepository.RecuperarPorCodigoProdutoFornecedor(message.CodigoProdutoFornecedor, message.FornecedorId);

            // A missing link is treated as already removed: the method returns without committing.
            if (produtoFornecedor == null)
            {
                return;
            }

            _produtoRepository.RemoverCodigoProdutoFornecedor(produtoFornecedor);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// A missing link is created, as the purchase's lines with a supplier code link their
        /// product. When both the fraction and the product are unchanged, nothing is written.
        /// </summary>
        public void Handle(AtualizarVinculoProdutoFornecedorCommand message)
        {
            var produtoFornecedor = _produtoRepository.RecuperarPorCodigoProdutoFornecedor(message.CodigoProdutoFornecedor, message.FornecedorId);

            if (produtoFornecedor == null)
            {
                // The include handler commits on its own, so this returns right after it and does
                // not commit a second time.
                Handle(new IncluirVinculoProdutoFornecedorCommand(message.FornecedorId, message.ProdutoId, message.CodigoProdutoFornecedor, message.FracaoVenda));
                return;
            }

            if (produtoFornecedor.FracaoVenda == message.FracaoVenda && produtoFornecedor.ProdutoId == message.ProdutoId)
            {
                return;
            }
            // Both values are written even when only one of them differs.
            produtoFornecedor.AlterarFracaoVenda(message.FracaoVenda);
            produtoFornecedor.AlterarProdutoId(message.ProdutoId);

            _produtoRepository.AtualizarCodigoProdutoFornecedor(produtoFornecedor);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
