/*
 * Creates, updates, eliminates and restores products, adjusts stock and sale prices, and manages
 * product lots, all by handling commands dispatched through the bus. Insertion builds a Produto
 * with its ingredients, price tables and lots, plus one ProdutoEstoque for the logged-in company
 * and a zero-quantity copy for every other company. Updates keep child collections in step with
 * the message by deleting, archiving, inserting or updating rows. Each handler persists through
 * the repositories, then calls Commit and rolls back when it returns false. Domain events are
 * raised only after a successful commit, and validation failures are reported as
 * DomainNotifications rather than exceptions.
 */
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Events.ProdutoEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoCommandHandler : CommandHandler, IHandler<InserirProdutoCommand>,
                                         IHandler<AtualizarProdutoCommand>,
                                         IHandler<EliminarProdutoCommand>,
                                         IHandler<RestaurarProdutoCommand>,
                                         IHandler<ProdutoAtualizarPrecoVendaCommand>,
                                         IHandler<InserirProdutoLoteCommand>,
                                         IHandler<ArquivarProdutoLoteCommand>,
                                         IHandler<AtualizarProdutoLoteCommand>
    {
        /// <summary>
        /// Repositories, bus and notification handler come from the constructor; the same bus and
        /// notification handler also go to the CommandHandler base, which provides the transaction
        /// calls.
        /// </summary>
        private IEmpresaRepository _empresaRepository;
        private IProdutoRepository _repository;
        private IProdutoEstoqueRepository _estoqueRepository;
        private IBus _bus;
        private IProdutoGrupoRepository _produtoGrupoRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private ILancamentoRepository _lancamentoRepository;

        public ProdutoCommandHandler(ILancamentoRepository lancamentoRepository, IEmpresaRepository empresaRepository, IProdutoGrupoRepository produtoGrupoRepository, IProdutoRepository repository, IProdutoEstoqueRepository estoqueRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _lancamentoRepository = lancamentoRepository;
            _empresaRepository = empresaRepository;
            _produtoGrupoRepository = produtoGrupoRepository;
            _repository = repository;
            _estoqueRepository = estoqueRepository;
            _bus = bus;
            _notifications = notifications;
        }

        public void Handle(InserirProdutoCommand message)
        {
            // The current company is loaded so its product-code counter can be incremented. Every
            // other company is gathered from ProcurarPorTexto("%") so each can receive its own
            // stock row.
            var empresa = _empresaRepository.RecuperarPorId(LoginCache.Empresa.Id);
            var outrasEmpresas = _empresaRepository.ProcurarPorTexto("%").Where(x => x.Id != empresa.Id).ToList();

            // A new code comes from the company counter unless CodigoAntigo is given. int.TryParse
            // leaves 0 when parsing fails, so "123" yields 123 but "A12" yields 0.
            int codigoProduto = 0;
            if (string.IsNullOrEmpty(message.CodigoAntigo))
                codigoProduto = empresa.IncrementarUltimoCodigoProduto();
            else
                int.TryParse(message.CodigoAntigo, out codigoProduto);

            var produto = new Produto(message.Id, message.NomeProduto, message.ProdutoGrupoId, message.ProdutoSubgrupoId, message.ProdutoMarcaId, message.ProdutoModeloId, message.CodigoBarra,
                        message.UnidadeId, message.Ncm, message.Cest, message.Origem, message.PisCofinsCstVenda, message.PisCofinsCstCompra, message.PisCofinsNaturezaReceita,
                        message.FornecedorId, message.CodigoAnp, message.CodigoAntigo, message.BalancaIntegracao, message.BalancaCodigoProduto, message.BalancaDiasVencimento,
                        message.ProdutoInformacaoNutricionalId, message.ProdutoInformacaoExtraId, message.Sku, message.Customizavel, message.CustoBase, message.TipoCustoBaseId, codigoProduto,
                        message.Imagem, message.CodigoReferencia, message.Referencia, message.PorcentagemDescontoMaximo, message.PorcentagemComissao, message.FamiliaId, message.TextoEtiqueta,
                        message.IbsCbsCST, message.IbsCbsClassificacaoTributaria, message.IbsAliquotaEstadual, message.IbsAliquotaEstadualReducao, message.IbsAliquotaMunicipal, message.IbsAliquotaMunicipalReducao,
                        message.CbsAliquota, message.CbsAliquotaReducao);

            var estoqueCommand = message.Estoque;
            // The logged-in company's stock row is always created active (the literal true),
            // whatever Ativo the command carries.
            var estoque = new ProdutoEstoque(estoqueCommand.Id, message.Id, LoginCache.Empresa.Id, estoqueCommand.Tributo, estoqueCommand.AliquotaIcms, estoqueCommand.ReducaoIcms, estoqueCommand.IvaST,
                                                estoqueCommand.Estoque, estoqueCommand.PrecoCompra, estoqueCommand.PrecoCusto, estoqueCommand.Lucro, estoqueCommand.PrecoVendaVista, estoqueCommand.PrecoVendaPrazo,
                                                estoqueCommand.ProdutoRevenda, estoqueCommand.ProdutoUsoConsumo, true, estoqueCommand.Favorito);

            // The non-short-circuit | runs both validations, so errors from the product and from
            // the stock row are all notified before returning. Nothing has been written at this
            // point.
            if (!ProdutoValido(produto) | !ProdutoEstoqueValido(estoque)) return;

            // Child collections are built fresh from the message and attached to the product, so
            // they are stored with it by the Inserir call below. New lots always start unarchived.
            produto.Ingredientes = new List<ProdutoIngrediente>();
            message.Ingredientes.ForEach(x =>
            {
                produto.Ingredientes.Add(new ProdutoIngrediente(produto.Id, x.ProdutoIngredienteId, x.Quantidade));
            });

            produto.ProdutoTabelaPrecos = new List<ProdutoTabelaPreco>();
            message.TabelaPreco.ForEach(x =>
            {
                produto.ProdutoTabelaPrecos.Add(new ProdutoTabelaPreco(produto.Id, x.TabelaPrecoId, x.Lucro, x.Preco));
            });

            produto.Lotes = new List<ProdutoLote>();
            message.Lotes.ForEach(x =>
            {
                produto.Lotes.Add(new ProdutoLote(x.Id, produto.Id, x.NumeroLote, x.DataVencimento, false));
            });

            BeginTransaction();
            _repository.Inserir(produto);
            _estoqueRepository.Inserir(estoque);
            // Each other company gets a stock row with a new Id and zero quantity. It copies the
            // command's prices, taxes and its own Ativo flag.
            outrasEmpresas.ForEach(x =>
            {
                _estoqueRepository.Inserir(new ProdutoEstoque(Guid.NewGuid(), produto.Id, x.Id, estoqueCommand.Tributo, estoqueCommand.AliquotaIcms, estoqueCommand.ReducaoIcms, estoqueCommand.IvaST,
                                                decimal.Zero, estoqueCommand.PrecoCompra, estoqueCommand.PrecoCusto, estoqueCommand.Lucro, estoqueCommand.PrecoVendaVista, estoqueCommand.PrecoVendaPrazo,
                                                estoqueCommand.ProdutoRevenda, estoqueCommand.ProdutoUsoConsumo, estoqueCommand.Ativo, estoqueCommand.Favorito));
            });

            // Only products given a newly generated code take this branch; products imported with
            // CodigoAntigo skip both the opening movement and the counter save.
            if (string.IsNullOrEmpty(message.CodigoAntigo))
            {
                if (estoque.Estoque != decimal.Zero)
                {
                    // A nonzero opening quantity is recorded as an entry movement under the
                    // stock-adjustment group, priced at PrecoCusto. The quantity already sits on
                    // the estoque row inserted above, and stock processing is switched off on this
                    // movement command.
                    var comandoMovimentacao = new InserirMovimentacaoCommand(Guid.NewGuid(), MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId, EFiscalTipoOperacao.Entrada, "ENTRADA POR CADASTRO DE PRODUTO.", false);
                    comandoMovimentacao.DesativarProcessamentoEstoque();
                    comandoMovimentacao.Produtos.Add(new MovimentacaoProdutoCommand(message.Id, estoque.Estoque, estoque.PrecoCusto));
                    _bus.SendCommand(comandoMovimentacao);
                }

                // Persists the company so the counter incremented above is kept.
                _empresaRepository.Atualizar(empresa);
            }

            // ProdutoInseridoEvent is raised only after a successful commit.
            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoInseridoEvent(produto.Id, produto.NomeProduto));
            }
            else
            {
                Rollback();
            }
        }

        public void Handle(AtualizarProdutoCommand message)
        {
            // The transaction starts before any read. Cost-change records inserted below are
            // therefore discarded by the Rollback if validation fails.
            BeginTransaction();

            var produtoOriginal = _repository.RecuperarPorId(message.Id);
            // The product is rebuilt from the message but keeps the stored CodigoProduto, so
            // updates never change the product code.
            var produto = new Produto(message.Id, message.NomeProduto, message.ProdutoGrupoId, message.ProdutoSubgrupoId, message.ProdutoMarcaId, message.ProdutoModeloId, message.CodigoBarra,
                        message.UnidadeId, message.Ncm, message.Cest, message.Origem, message.PisCofinsCstVenda, message.PisCofinsCstCompra, message.PisCofinsNaturezaReceita,
                        message.FornecedorId, message.CodigoAnp, message.CodigoAntigo, message.BalancaIntegracao, message.BalancaCodigoProduto, message.BalancaDiasVencimento,
                        message.ProdutoInformacaoNutricionalId, message.ProdutoInformacaoExtraId, message.Sku, message.Customizavel, message.CustoBase, message.TipoCustoBaseId,
                        produtoOriginal.CodigoProduto, message.Imagem, message.CodigoReferencia, message.Referencia, message.PorcentagemDescontoMaximo, message.PorcentagemComissao, message.FamiliaId, message.TextoEtiqueta,
                        message.IbsCbsCST, message.IbsCbsClassificacaoTributaria, message.IbsAliquotaEstadual, message.IbsAliquotaEstadualReducao, message.IbsAliquotaMunicipal, message.IbsAliquotaMunicipalReducao,
                        message.CbsAliquota, message.CbsAliquotaReducao);

            var estoqueCommand = message.Estoque;
            var estoque = _estoqueRepository.RecuperarPorId(estoqueCommand.Id);

            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);

            // Tax and flag fields are set directly on the existing stock row. Prices go through
            // AtualizarCusto, which reports whether anything changed.
            estoque.AtualizarCampos(estoqueCommand.Tributo, estoqueCommand.AliquotaIcms, estoqueCommand.ReducaoIcms, estoqueCommand.IvaST, estoqueCommand.ProdutoRevenda, estoqueCommand.ProdutoUsoConsumo, estoqueCommand.Ativo, estoqueCommand.Favorito);
            // When prices changed, a Lancamento for the current user and company is inserted and
            // every entry in AlteracoesCustos is persisted as a cost-change record.
            if (estoque.AtualizarCusto(lancamento.Id, EOrigemAlteracaoPreco.Cadastro, estoqueCommand.PrecoCompra, estoqueCommand.PrecoCusto, estoqueCommand.Lucro, estoqueCommand.PrecoVendaVista, estoqueCommand.PrecoVendaPrazo))
            {
                _lancamentoRepository.Inserir(lancamento);
                foreach (var item in estoque.AlteracoesCustos)
                    _estoqueRepository.InserirAlteracaoCusto(item);
            }

            if (!ProdutoValido(produto) | !ProdutoEstoqueValido(estoque))
            {
                Rollback();
                return;
            }

            // With AtualizandoImendes set, ingredients, prices, lots and special prices are left
            // untouched; only the product and its stock row are saved.
            if (!message.AtualizandoImendes)
            {
                var ingredientesProduto = _repository.RecuperarIngredientesPorProdutoId(message.Id);
                var lotesProduto = _repository.RecuperarLotesPorProdutoId(message.Id).ToList();

                _repository.RecuperarPrecoPorQuantidade(message.Id, LoginCache.Empresa.Id);
                var precosEspeciaisProdutos = _repository.RecuperarPrecosEspeciaisPorProdutoId(message.Id);

                // Ingredients are matched by ProdutoIngredienteId and special prices by ClienteId;
                // stored entries missing from the message are deleted.
                foreach (var ingrediente in ingredientesProduto)
                {
                    if (!message.Ingredientes.Any(x => x.ProdutoIngredienteId == ingrediente.ProdutoIngredienteId))
                    {
                        _repository.EliminarIngredienteProduto(ingrediente);
                    }
                }

                foreach (var preco in precosEspeciaisProdutos)
                {
                    if (!message.PrecosEspeciais.Any(x => x.ClienteId == preco.ClienteId))
                    {
                        _repository.EliminarPrecoEspecial(preco);
                    }
                }

                // Price-table rows are only updated, never inserted or removed, for each
                // TabelaPrecoId in the message.
                foreach (var item in message.TabelaPreco)
                {
                    var preco = _repository.RecuperarProdutoTabelaPrecoPorId(produto.Id, item.TabelaPrecoId);
                    preco.Atualizar(item.Lucro, item.Preco);
                    _repository.AtualizarProdutoTabelaPreco(preco);
                }

                // Lots missing from the message are archived rather than deleted, matched by lot
                // Id.
                foreach (var lote in lotesProduto)
                {
                    if (!message.Lotes.Any(x => x.Id == lote.Id))
                    {
                        lote.Arquivar();
                        _repository.AtualizarLote(lote);
                    }
                }

                // Upsert pass: an entry absent from the stored list is inserted, otherwise it is
                // updated. For example, stored ingredients {A, B} and message {B, C} delete A,
                // update B and insert C.
                foreach (var ingrediente in message.Ingredientes)
                {
                    if (!ingredientesProduto.Any(x => x.ProdutoIngredienteId == ingrediente.ProdutoIngredienteId))
                    {
                        _repository.InserirIngredienteProduto(new ProdutoIngrediente(produto.Id, ingrediente.ProdutoIngredienteId, ingrediente.Quantidade));
                    }
                    else
                    {
                        _repository.AtualizarIngredienteProduto(new ProdutoIngrediente(produto.Id, ingrediente.ProdutoIngredienteId, ingrediente.Quantidade));
                    }
                }

                foreach (var lote in message.Lotes)
                {
                    if (!lotesProduto.Any(x => x.Id == lote.Id))
                    {
                        _repository.InserirLote(new ProdutoLote(lote.Id, produto.Id, lote.NumeroLote, lote.DataVencimento, false));
                    }
                    else
                    {
                        _repository.AtualizarLote(new ProdutoLote(lote.Id, produto.Id, lote.NumeroLote, lote.DataVencimento, false));
                    }
                }

                foreach (var preco in message.PrecosEspeciais)
                {
                    if (!precosEspeciaisProdutos.Any(x => x.ClienteId == preco.ClienteId))
                    {
                        _repository.InserirPrecoEspecial(new ClientePrecoEspecial(preco.ClienteId, produto.Id, preco.PrecoVenda));
                    }
                    else
                    {
                        _repository.AtualizarPrecoEspecial(new ClientePrecoEspecial(preco.ClienteId, produto.Id, preco.PrecoVenda));
                    }
                }
            }


            _repository.Atualizar(produto);
            _estoqueRepository.Atualizar(estoque);
            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoAtualizadoEvent(message.Id, message.NomeProduto));
            }
            else
            {
                Rollback();
            }
        }

        /// <summary>
        /// Checks every quantity-price rule and keeps going after a failure, so all problems are
        /// notified and the result is false if any rule failed.
        /// </summary>
        private bool ValidarPrecoQuantidade(List<ProdutoPrecoPorQuantidadeCommand> precosPorQuantidade)
        {
            var valido = true;
            foreach (var precoQuantidade in precosPorQuantidade)
            {
                if (precoQuantidade.QuantidadeInicial > precoQuantidade.QuantidadeFinal)
                {
                    _bus.RaiseEvent(new DomainNotification("PrecosPorQuantidade", $"A quantidade inicial ({precoQuantidade.QuantidadeInicial}) não pode ser maior que a quantidade final ({precoQuantidade.QuantidadeFinal}) para a tabela de preços por quantidade."));
                    valido = false;
                }

                // Overlap check against the other rules, excluding the rule itself by Id: with
                // [1,10] and [5,20], 5 lies inside [1,10], so the second rule is rejected. The
                // final quantity gets the same test next.
                if (precosPorQuantidade.Where(x => x.QuantidadeInicial <= precoQuantidade.QuantidadeInicial && x.QuantidadeFinal >= precoQuantidade.QuantidadeInicial && x.Id != precoQuantidade.Id).Any())
                {
                    _bus.RaiseEvent(new DomainNotification("PrecosPorQuantidade", $"A quantidade inicial ({precoQuantidade.QuantidadeInicial}) não pode estar dentro de outra regra de quantidade inicial e final para o mesmo produto."));
                    valido = false;
                }

                if (precosPorQuantidade.Where(x => x.QuantidadeInicial <= precoQuantidade.QuantidadeFinal && x.QuantidadeFinal >= precoQuantidade.QuantidadeFinal && x.Id != precoQuantidade.Id).Any())
                {
                    _bus.RaiseEvent(new DomainNotification("PrecosPorQuantidade", $"A quantidade final ({precoQuantidade.QuantidadeFinal}) não pode estar dentro de outra regra de quantidade inicial e final para o mesmo produto."));
                    valido = false;
                }

                if (precoQuantidade.PrecoPrazo > precoQuantidade.PrecoVista)
                {
                    _bus.RaiseEvent(new DomainNotification("PrecosPorQuantidade", $"Preço a prazo menor que o preço a vista para a tabela de preços por quantidade."));
                    valido = false;
                }
            }

            return valido;
        }

        /// <summary>
        /// Any exception while loading, eliminating, updating or committing is reported as the
        /// history notification instead of being rethrown.
        /// </summary>
        public void Handle(EliminarProdutoCommand message)
        {
            try
            {
                BeginTransaction();
                var produto = _repository.RecuperarPorId(message.Id);
                produto.Eliminar();
                _repository.Atualizar(produto);
                Commit();
            }
            catch (Exception)
            {
                _bus.RaiseEvent(new DomainNotification("commit", "Existe histórico com este produto e para garantir a integridade de relatórios o mesmo não pode ser eliminado."));
            }
            finally
            {
                Rollback();
            }
        }

        /// <summary>
        /// Returns true when valid; otherwise notifies each validation error and returns false. The
        /// stock and lot validators below follow the same pattern.
        /// </summary>
        private bool ProdutoValido(Produto produto)
        {
            if (produto.EhValido()) return true;
            NotificarValidacoesErro(produto.ValidationResult);
            return false;
        }

        private bool ProdutoEstoqueValido(ProdutoEstoque estoque)
        {
            if (estoque.EhValido()) return true;
            NotificarValidacoesErro(estoque.ValidationResult);
            return false;
        }

        public void Handle(ProdutoAtualizarPrecoVendaCommand message)
        {
            // The stock row is read for the given product and company from the message, not from
            // LoginCache.
            var estoque = _repository.RecuperarEstoquePorProdutoId(message.ProdutoId, message.EmpresaId);
            BeginTransaction();

            // A differing quantity is logged as a stock-adjustment movement for the absolute
            // difference at current cost. For example, stored 10 and requested 15 give an Entrada
            // of 5; stored 15 and requested 10 give a Saida of 5.
            if (estoque.Estoque != message.Estoque)
            {
                var tipoOperacao = estoque.Estoque < message.Estoque ? EFiscalTipoOperacao.Entrada : EFiscalTipoOperacao.Saida;
                var comandoMovimentacao = new InserirMovimentacaoCommand(Guid.NewGuid(), MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId, tipoOperacao, "AJUSTE NO ESTOQUE", false);
                comandoMovimentacao.DesativarProcessamentoEstoque();
                comandoMovimentacao.InserirUsuarioEmpresaId(message.UsuarioId, message.EmpresaId);
                comandoMovimentacao.Produtos.Add(new MovimentacaoProdutoCommand(message.ProdutoId, Math.Abs(estoque.Estoque - message.Estoque), estoque.PrecoCusto));
                _bus.SendCommand(comandoMovimentacao);
            }

            decimal lucro;
            foreach (var item in message.Precos)
            {
                lucro = decimal.Zero;
                // The margin is a percentage over cost: cost 10 and price 15 give (15 − 10) / 10 ×
                // 100 = 50. A zero cost leaves the margin at 0 to avoid dividing by zero.
                if (estoque.PrecoCusto != decimal.Zero) lucro = ((item.Preco - estoque.PrecoCusto) / estoque.PrecoCusto) * 100;

                var preco = _repository.RecuperarProdutoTabelaPrecoPorId(estoque.ProdutoId, item.TabelaPrecoId);
                preco.Atualizar(lucro, item.Preco);
                _repository.AtualizarProdutoTabelaPreco(preco);
            }

            var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
            // The current purchase and cost prices are passed with zero margin and sale prices.
            // When AtualizarCusto reports a change, the Lancamento and each AlteracoesCustos entry
            // are persisted.
            if (estoque.AtualizarCusto(lancamento.Id, EOrigemAlteracaoPreco.Cadastro, estoque.PrecoCompra, estoque.PrecoCusto, decimal.Zero, decimal.Zero, decimal.Zero))
            {
                _lancamentoRepository.Inserir(lancamento);
                foreach (var item in estoque.AlteracoesCustos)
                    _estoqueRepository.InserirAlteracaoCusto(item);
            }

            // The signed difference is passed, for example 15 − 10 = +5, or a negative value when
            // lowering.
            estoque.AdicionarNoEstoque(message.Estoque - estoque.Estoque);
            _repository.AtualizarEstoque(estoque);

            // Rollback here runs after a failed commit.
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// A new lot is always created unarchived; invalid lots are notified and nothing is
        /// written.
        /// </summary>
        public void Handle(InserirProdutoLoteCommand message)
        {
            var lote = new ProdutoLote(message.Id, message.ProdutoId, message.NumeroLote, message.DataVencimento, false);
            if (!ValidarLote(lote)) return;
            _repository.InserirLote(lote);

            if (!Commit())
            {
                Rollback();
            }
        }

        private bool ValidarLote(ProdutoLote lote)
        {
            if (lote.EhValido()) return true;
            NotificarValidacoesErro(lote.ValidationResult);
            return false;
        }

        /// <summary>
        /// An unknown lot Id returns silently, with no notification and no commit.
        /// </summary>
        public void Handle(ArquivarProdutoLoteCommand message)
        {
            var lote = _repository.RecuperarLotePorId(message.Id);
            if (lote == null) return;
            lote.Arquivar();
            _repository.AtualizarLote(lote);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Number and expiry date are applied before validation, so a failed check leaves the
        /// loaded entity changed in memory but not saved.
        /// </summary>
        public void Handle(AtualizarProdutoLoteCommand message)
        {
            var lote = _repository.RecuperarLotePorId(message.Id);
            if (lote == null) return;
            lote.AtualizarNumeroLote(message.NumeroLote);
            lote.AtualizarDataVencimento(message.DataVencimento);
            if (!ValidarLote(lote)) return;
            _repository.AtualizarLote(lote);
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// An unknown product Id returns silently; otherwise the product is restored and committed.
        /// </summary>
        public void Handle(RestaurarProdutoCommand message)
        {
            var produto = _repository.RecuperarPorId(message.Id);
            if (produto == null) return;
            produto.Restaurar();
            _repository.Atualizar(produto);
            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
