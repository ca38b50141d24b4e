/*
 * Applies bulk maintenance edits to products. Most handlers take a list of product Ids and open a
 * transaction. For each Id they load either the product or its per-company stock record, call one
 * setter and save it back, then commit once at the end and roll back if Commit returns false. The
 * cost-price handlers also write cost-change history rows and a single Lancamento that groups
 * them. The price-table handlers recompute markup or selling price from the stock record's cost.
 * The name, barcode and SKU edits act on a single product Id without opening a transaction.
 */
using System;
using System.Linq;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoProdutoCommandHandler : CommandHandler,
        IHandler<ManutencaoAtualizarNcmCommand>,
        IHandler<ManutencaoAtualizarCestCommand>,
        IHandler<ManutencaoAtualizarGrupoCommand>,
        IHandler<ManutencaoAtualizarMarcaCommand>,
        IHandler<ManutencaoAtualizarOrigemCommand>,
        IHandler<ManutencaoAtualizarTributoCommand>,
        IHandler<ManutencaoAtualizarAliquotaIcmsIssCommand>,
        IHandler<ManutencaoAtualizarReducaoIcmsCommand>,
        IHandler<ManutencaoAtualizarPisCofinsCstVendaCommand>,
        IHandler<ManutencaoAtualizarNaturezaReceitaCommand>,
        IHandler<ManutencaoAtualizarPisCofinsCstCompraCommand>,
        IHandler<ManutencaoAtualizarPrecoCompraCommand>,
        IHandler<ManutencaoAtualizarPrecoCustoCommand>,
        IHandler<ManutencaoAtualizarTabelaPrecoLucroCommand>,
        IHandler<ManutencaoAtualizarTabelaPrecoPrecoVendaCommand>,
        IHandler<ManutencaoAtualizarNomeProdutoCommand>,
        IHandler<ManutencaoAtualizarCodigoBarraCommand>,
        IHandler<ManutencaoAtualizarSkuCommand>
    {
        /// <summary>
        /// All product reads and writes go through this repository, including the per-company stock
        /// records and the price-table rows.
        /// </summary>
        private IProdutoRepository _produtoRepository;
        /// <summary>
        /// Stores the Lancamento that groups a batch of cost changes.
        /// </summary>
        private ILancamentoRepository _lancamentoRepository;
        /// <summary>
        /// Used directly by the barcode handler to raise the duplicate-barcode notification.
        /// </summary>
        private IBus _bus;
        /// <summary>
        /// Used only to insert the cost-change history rows exposed by AtualizarCusto.
        /// </summary>
        private IProdutoEstoqueRepository _produtoEstoqueRepository;

        public ManutencaoProdutoCommandHandler(IProdutoEstoqueRepository produtoEstoqueRepository,
            ILancamentoRepository lancamentoRepository,
            IProdutoRepository produtoRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _lancamentoRepository = lancamentoRepository;
            _produtoRepository = produtoRepository;
            _bus = bus;
        }

        public void Handle(ManutencaoAtualizarNcmCommand message)
        {
            // One transaction spans the whole list, so every product in the batch is committed
            // together by the single Commit at the end.
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                // Each Id is loaded and saved in turn, and every product in the list receives the
                // same NCM value.
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarNcm(message.Ncm);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarCestCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarCest(message.Cest);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarGrupoCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarProdutoGrupoId(message.ProdutoGrupoId);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarMarcaCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarProdutoMarcaId(message.ProdutoMarcaId);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarOrigemCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarOrigem(message.Origem);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarTributoCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                // Tax fields live on the stock record for the given company, not on the product.
                // This handler therefore loads and saves that record through
                // RecuperarEstoquePorProdutoId and AtualizarEstoque.
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);
                produtoEstoque.AtualizarTributo(message.Tributo);

                _produtoRepository.AtualizarEstoque(produtoEstoque);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarAliquotaIcmsIssCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);
                produtoEstoque.AtualizarAliquotaIcmsIss(message.AliquotaIcmsIss);

                _produtoRepository.AtualizarEstoque(produtoEstoque);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarReducaoIcmsCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);
                produtoEstoque.AtualizarReducaoIcms(message.ReducaoIcms);

                _produtoRepository.AtualizarEstoque(produtoEstoque);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarPisCofinsCstVendaCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                // The PIS/COFINS fields are set on the product itself, unlike the tributo,
                // aliquota and reducao fields above, which live on the per-company stock record.
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarPisCofinsCstVenda(message.Cst);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarNaturezaReceitaCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarPisCofinsNaturezaReceita(message.NaurezaReceita);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarPisCofinsCstCompraCommand message)
        {
            BeginTransaction();

            foreach (var id in message.Ids)
            {
                var produto = _produtoRepository.RecuperarPorId(id);
                produto.AtualizarPisCofinsCstCompra(message.Cst);

                _produtoRepository.Atualizar(produto);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarPrecoCompraCommand message)
        {
            BeginTransaction();

            // A single Lancamento is created up front, with a new Guid, the user, the company and
            // the current local time, so its Id can be passed to every AtualizarCusto call in the
            // batch.
            var lancamento = new Lancamento(
                Guid.NewGuid(),
                message.UsuarioId,
                message.EmpresaId,
                DateTime.Now);

            // Tracks whether any product produced cost-change history, so the Lancamento is stored
            // only when something changed.
            var existeAlteracao = false;

            foreach (var id in message.Ids)
            {
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);

                // Only the purchase price comes from the command; the cost, markup and both
                // selling prices are passed back unchanged. When AtualizarCusto returns true, the
                // entries in its AlteracoesCustos are written below.
                if (produtoEstoque.AtualizarCusto(lancamento.Id,
                    EOrigemAlteracaoPreco.Manutencao,
                    message.PrecoCompra,
                    produtoEstoque.PrecoCusto,
                    produtoEstoque.Lucro,
                    produtoEstoque.PrecoVendaVista,
                    produtoEstoque.PrecoVendaPrazo))
                {
                    // Each history entry the stock record holds is inserted as a separate row.
                    foreach (var alteracaoCusto in produtoEstoque.AlteracoesCustos)
                    {
                        _produtoEstoqueRepository.InserirAlteracaoCusto(alteracaoCusto);
                    }

                    existeAlteracao = true;
                }

                // The stock record is saved whether or not AtualizarCusto returned true.
                _produtoRepository.AtualizarEstoque(produtoEstoque);
            }

            // The Lancamento is written only if at least one product in the batch produced
            // cost-change history.
            if (existeAlteracao)
            {
                _lancamentoRepository.Inserir(lancamento);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarPrecoCustoCommand message)
        {
            BeginTransaction();

            var lancamento = new Lancamento(
                Guid.NewGuid(),
                message.UsuarioId,
                message.EmpresaId,
                DateTime.Now);

            var existeAlteracao = false;


            foreach (var id in message.Ids)
            {
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);
                // A zero cost would divide by zero in the markup formulas. In that case the price
                // tables are left untouched, and the stock markup below falls back to 0.
                if (message.PrecoCusto != 0)
                {
                    var tabelasPreco = _produtoRepository.RecuperarProdutoTabelaPrecosPorProdutoId(id);

                    foreach (var tabela in tabelasPreco)
                    {
                        // Keeps each table's selling price and recomputes its markup over the new
                        // cost to three decimals. For example, PrecoVenda 15.00 with PrecoCusto
                        // 12.00 gives (15 - 12) / 12 * 100 = 25.000.
                        tabela.Atualizar(Math.Round((tabela.PrecoVenda - message.PrecoCusto) / message.PrecoCusto * 100, 3), tabela.PrecoVenda);
                        _produtoRepository.AtualizarProdutoTabelaPreco(tabela);
                    }
                }

                // Here the cost comes from the command, while the purchase price and both selling
                // prices are kept. The stock markup is recomputed from the cash selling price and
                // rounded to two decimals: PrecoVendaVista 9.00 over cost 6.00 gives 50.00.
                if (produtoEstoque.AtualizarCusto(lancamento.Id,
                    EOrigemAlteracaoPreco.Manutencao,
                    produtoEstoque.PrecoCompra,
                    message.PrecoCusto,
                    message.PrecoCusto != 0 ? Math.Round(((produtoEstoque.PrecoVendaVista - message.PrecoCusto) / message.PrecoCusto) * 100, 2) : 0,
                    produtoEstoque.PrecoVendaVista,
                    produtoEstoque.PrecoVendaPrazo))
                {
                    foreach (var alteracaoCusto in produtoEstoque.AlteracoesCustos)
                    {
                        _produtoEstoqueRepository.InserirAlteracaoCusto(alteracaoCusto);
                    }

                    existeAlteracao = true;
                }

                _produtoRepository.AtualizarEstoque(produtoEstoque);
            }

            if (existeAlteracao)
            {
                _lancamentoRepository.Inserir(lancamento);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarTabelaPrecoLucroCommand message)
        {
            BeginTransaction();

            // Declared outside the loop, but reassigned for each product before it is used.
            decimal precoVenda;
            decimal lucro;

            foreach (var id in message.Ids)
            {
                var produtoTabela = _produtoRepository.RecuperarProdutoTabelaPrecoPorId(id, message.TabelaPrecoId);
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);

                // Starts from the table's current price, which is replaced only when the stock
                // record has a non-zero cost.
                precoVenda = produtoTabela.PrecoVenda;
                lucro = message.Lucro;
                if (produtoEstoque.PrecoCusto != 0)
                {
                    // The selling price is the cost plus the requested markup, rounded to cents.
                    // For example, cost 10.01 with Lucro 30 gives 13.013, which rounds to 13.01.
                    precoVenda = Math.Round(produtoEstoque.PrecoCusto * (1 + (message.Lucro / 100)), 2);
                }

                // Truncates to the tenths place: both 13.01 and 13.07 become 13.0.
                var precoVendaArredondandoInicio = Math.Truncate(precoVenda * 10) / 10;
                // The remainder is the hundredths part scaled to a whole digit: 13.01 leaves 1 and
                // 13.07 leaves 7.
                var centavos = (precoVenda - precoVendaArredondandoInicio) * 100;

                // Pushes the last digit up to 5 or 9. Digits 1 to 4 become 5, digits 6 to 8 become
                // 9, and 0, 5 and 9 are kept. So 13.01 ends as 13.05 and 13.07 as 13.09.
                if (centavos > 0 && centavos < 5) centavos = 5;
                else if (centavos > 5 && centavos < 9) centavos = 9;

                precoVenda = precoVendaArredondandoInicio + (centavos / 100);

                // The table keeps the requested Lucro as given, alongside the price after
                // rounding.
                produtoTabela.Atualizar(lucro, precoVenda);
                _produtoRepository.AtualizarProdutoTabelaPreco(produtoTabela);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarTabelaPrecoPrecoVendaCommand message)
        {
            BeginTransaction();

            decimal precoVenda;
            decimal lucro;

            foreach (var id in message.Ids)
            {
                var produtoTabela = _produtoRepository.RecuperarProdutoTabelaPrecoPorId(id, message.TabelaPrecoId);
                var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(id, message.EmpresaId);

                // With no cost the markup cannot be derived, so 0 is stored alongside the
                // requested price.
                lucro = 0;
                precoVenda = message.PrecoVenda;
                if (produtoEstoque.PrecoCusto != 0)
                {
                    // Computes the markup over cost to three decimals: PrecoVenda 12.50 with
                    // PrecoCusto 10.00 gives 25.000. The selling price itself is stored exactly as
                    // sent, without the 5/9 rounding used by the markup handler.
                    lucro = Math.Round(((message.PrecoVenda - produtoEstoque.PrecoCusto) / produtoEstoque.PrecoCusto) * 100, 3);
                }

                produtoTabela.Atualizar(lucro, precoVenda);
                _produtoRepository.AtualizarProdutoTabelaPreco(produtoTabela);
            }

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarNomeProdutoCommand message)
        {
            // Acts on one product Id and commits without calling BeginTransaction, like the
            // barcode and SKU handlers below.
            var produto = _produtoRepository.RecuperarPorId(message.ProdutoId);
            produto.AtualizarNomeProduto(message.NomeProduto);

            _produtoRepository.Atualizar(produto);

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarCodigoBarraCommand message)
        {
            var produto = _produtoRepository.RecuperarPorId(message.ProdutoId);
            // Only a non-empty barcode is checked. The check searches products by that text for
            // the logged-in company and the cash price table, ignores the product being edited,
            // and raises a notification if any other product matches.
            if (!string.IsNullOrEmpty(message.CodigoBarra) && _produtoRepository.ProcurarPorTexto(new ProdutoProcuraFiltroCommand(
              message.CodigoBarra,
              EProdutoBusca.NomeProduto,
              LoginCache.Empresa.Id,
              false,
              TabelaPreco.Factory.Vista.Id)).Where(x => x.Id != message.ProdutoId).Any())
            {
                _bus.RaiseEvent(new DomainNotification("CodigoBarra", "Código de barras já existe para outro produto."));
            }
            produto.AtualizarCodigoBarra(message.CodigoBarra);

            _produtoRepository.Atualizar(produto);

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(ManutencaoAtualizarSkuCommand message)
        {
            var produto = _produtoRepository.RecuperarPorId(message.ProdutoId);
            produto.AtualizarSku(message.Sku);

            _produtoRepository.Atualizar(produto);

            if (Commit())
                return;

            Rollback();
        }
    }
}
