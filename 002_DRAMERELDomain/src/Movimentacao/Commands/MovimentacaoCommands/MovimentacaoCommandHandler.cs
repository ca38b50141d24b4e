/*
 * Records and removes stock movements and keeps per-company product stock in step with them.
 * Insertion builds a Lancamento and a MovimentacaoEstoque with one line per product entry and
 * stores the movement. When asked, it sums quantities per product to add or subtract stock,
 * optionally recording a cost change, or it creates a stock row when none exists. Deletion
 * reverses those stock effects per product and then removes the movement. Both handlers run in a
 * transaction, report errors as DomainNotification events on the bus, and finish with Commit and,
 * if Commit returns false, Rollback.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using Include.Core.Helper;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Repositories;
using System;
using System.Linq;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands
{
    public class MovimentacaoCommandHandler : CommandHandler, IHandler<InserirMovimentacaoCommand>, 
                                                              IHandler<EliminarMovimentacaoCommand>
    {
        private IMovimentacaoEstoqueRepository _movimentacaoEstoqueRepository;
        private IProdutoRepository _produtoRepository;
        private IBus _bus;
        private IProdutoEstoqueRepository _produtoEstoqueRepository;

        public MovimentacaoCommandHandler(IProdutoEstoqueRepository produtoEstoqueRepository,
                                          IMovimentacaoEstoqueRepository movimentacaoEstoqueRepository, 
                                          IProdutoRepository produtoRepository,
                                          IUnitOfWork uow, 
                                          IBus bus, 
                                          IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _movimentacaoEstoqueRepository = movimentacaoEstoqueRepository;
            _produtoRepository = produtoRepository;
            _bus = bus;
        }

        public void Handle(InserirMovimentacaoCommand message)
        {
            // A missing user or company on the command falls back to the logged-in values in
            // LoginCache; the entry time comes from the local clock.
            var lancamento = new Lancamento(Guid.NewGuid(), (message.UsuarioId == null ? LoginCache.UsuarioId : message.UsuarioId.Value), (message.EmpresaId == null ? LoginCache.Empresa.Id : message.EmpresaId.Value), DateTime.Now);
            // The movement keeps the id chosen by the sender, while the Lancamento gets a fresh
            // one.
            var movimentacao = new MovimentacaoEstoque(message.Id, lancamento.Id, message.MovimentacaoGrupoId, message.Operacao, message.Observacao);
            movimentacao.Lancamento = lancamento;

            message.Produtos.ForEach(x=> {
                // Each input line becomes its own MovimentacaoProduto with a new id, so repeated
                // products stay as separate lines.
                movimentacao.Produtos.Add(new MovimentacaoProduto(Guid.NewGuid(), movimentacao.Id, x.ProdutoId, x.Quantidade, x.Preco, x.Total));
            });

            // This query is lazy and is enumerated only in the stock loop. It sums lines per
            // product, so lines of 2 and 3 units of the same product yield one entry of 5.
            var estoques = movimentacao.Produtos.GroupBy(x => x.ProdutoId).Select(x => new
            {
                ProdutoId = x.Key,
                Quantidade = x.Sum(p => p.Quantidade)
            });

            // The movement and every stock change share one transaction. The finally block commits
            // on both the normal and the error path.
            try
            {
                BeginTransaction();

                _movimentacaoEstoqueRepository.Inserir(movimentacao);

                // With ProcessarEstoque false, only the movement is stored and stock is left
                // untouched.
                if (message.ProcessarEstoque)
                {
                    // Each product is handled once, with its summed quantity. When no stock row
                    // exists, a new one is inserted with zero prices and a signed quantity: an
                    // Entrada of 4 stores 4, and any other operation stores -4.
                    foreach (var estoque in estoques)
                    {
                        // Stock is looked up in the movement's company: the command's EmpresaId when
                        // it carried one.
                        var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(estoque.ProdutoId, lancamento.EmpresaId);

                        // Atualiza os dados do produto estoque
                        if (produtoEstoque != null)
                        {
                            // Cost updating applies only to products that already have a stock
                            // row.
                            if (message.AtualizarCusto)
                            {
                                // When one product has repeated lines, the first line's price is
                                // taken as the entry unit cost; for example, lines priced 10 and
                                // 12 give 10.
                                var producto = message.Produtos.FirstOrDefault(x => x.ProdutoId == estoque.ProdutoId);
                                var custoUnitarioEntrada = producto.Preco;

                                // The margin is a percentage of cost, as in the product register:
                                // cost 60 and sale price 100 give 66.67; a zero cost gives zero.
                                var lucro = custoUnitarioEntrada == decimal.Zero ? decimal.Zero : ((produtoEstoque.PrecoVendaVista - custoUnitarioEntrada) / custoUnitarioEntrada) * 100;
                                // The stored purchase price is passed along with the new cost, the
                                // margin and the unchanged cash and term sale prices. Only on a
                                // true result are the entries of AlteracoesCustos inserted.
                                if (produtoEstoque.AtualizarCusto(lancamento.Id, EOrigemAlteracaoPreco.Movimentacao, produtoEstoque.PrecoCompra, custoUnitarioEntrada, lucro, produtoEstoque.PrecoVendaVista, produtoEstoque.PrecoVendaPrazo))
                                {
                                    foreach (var alteracaoCusto in produtoEstoque.AlteracoesCustos)
                                    {
                                        _produtoEstoqueRepository.InserirAlteracaoCusto(alteracaoCusto);
                                    }
                                }
                            }

                            // Entrada adds the summed quantity and any other operation removes it;
                            // this happens after any cost update.
                            if (movimentacao.Operacao == EFiscalTipoOperacao.Entrada)
                            {
                                produtoEstoque.AdicionarNoEstoque(estoque.Quantidade);
                            }                                
                            else
                            {
                                produtoEstoque.RemoverDoEstoque(estoque.Quantidade);
                            }

                            _produtoRepository.AtualizarEstoque(produtoEstoque);
                        }
                        else
                        {
                            // Insere os dados dos produtos estoque
                            _produtoRepository.InserirEstoque(new ProdutoEstoque(
                                Guid.NewGuid(),
                                estoque.ProdutoId,
                                lancamento.EmpresaId,
                                ControleFiscal.Enums.EFiscalTributo.SubstituicaoTributaria,
                                decimal.Zero,
                                decimal.Zero,
                                decimal.Zero,
                                (movimentacao.Operacao == EFiscalTipoOperacao.Entrada ? estoque.Quantidade : -estoque.Quantidade),
                                decimal.Zero,
                                decimal.Zero,
                                decimal.Zero,
                                decimal.Zero,
                                decimal.Zero,
                                true,
                                false,
                                true,
                                false
                            ));
                        }       
                    }
                }
            }
            catch (Exception e)
            {
                // The error becomes a notification; after the return, the finally block still
                // calls Commit.
                this._bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível inserir a movimentação do estoque!" + Strings.CrLf() + "Mensagem: " + e.Message));

                return;
            }
            finally
            {
                if (!base.Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Undoes a movement's effect on stock and then deletes the movement. A Saida puts its
        /// quantity back and any other operation takes it out; for example, deleting an Entrada of
        /// 5 units removes 5.
        /// </summary>
        public void Handle(EliminarMovimentacaoCommand message)
        {
            try
            {
                BeginTransaction();

                // The movement's Lancamento supplies the company used for the stock lookups below.
                var movimentacao = _movimentacaoEstoqueRepository.RecuperarPorId(message.Id);

                // As on insertion, lines are summed per product so stock is adjusted once per product.
                foreach (var produto in movimentacao.Produtos.GroupBy(x => x.ProdutoId).Select(x => new { ProdutoId = x.Key, Quantidade = x.Sum(p => p.Quantidade) }))
                {
                    // Atualiza os dados do produto estoque
                    var produtoEstoque = _produtoRepository.RecuperarEstoquePorProdutoId(produto.ProdutoId, movimentacao.Lancamento.EmpresaId);
                    // Products with no stock row are skipped, unlike insertion, which creates one.
                    if (produtoEstoque != null)
                    {
                        if (movimentacao.Operacao == ControleFiscal.Enums.EFiscalTipoOperacao.Saida)
                        {
                            produtoEstoque.AdicionarNoEstoque(produto.Quantidade);
                        }                            
                        else
                        {
                            produtoEstoque.RemoverDoEstoque(produto.Quantidade);
                        }                            

                        _produtoRepository.AtualizarEstoque(produtoEstoque);
                    }
                }

                // Removal comes after the stock adjustments, all within the same transaction.
                _movimentacaoEstoqueRepository.Eliminar(movimentacao);
            }
            catch (Exception e)
            {
                this._bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar a movimentação informada!" + Strings.CrLf() + "Mensagem: " + e.Message));

                return;
            }
            finally
            {
                if (!base.Commit())
                {
                    Rollback();
                }
            }
        }
    }
}
