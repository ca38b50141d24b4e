/*
 * Applies conditional operations to a client's consignment balance and to the company's product
 * stock, and reverses them. Handle for IncluirOperacaoCondicionalCommand opens a transaction,
 * records the operation through InserirOperacao, and moves quantities through ProcessarItens. It
 * repeats both steps for an optional second operation, then writes the shared list of reduced
 * balances once. Handle for EstornoOperacaoCondicionalCommand either hands a sale to
 * EliminarVendaCommand or undoes each item's balance and stock movement and deletes the record.
 * Errors are raised as DomainNotification events on the bus, and both handlers call Rollback when
 * Commit returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleCondicional.Enums;
using DRAMEREL.Domain.ControleCondicional.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Repositories;

namespace DRAMEREL.Domain.ControleCondicional.Commands.CondicionalCommands
{
    public class CondicionalCommandHandler : CommandHandler,
        IHandler<IncluirOperacaoCondicionalCommand>,
        IHandler<EstornoOperacaoCondicionalCommand>
    {
        private readonly ICondicionalRepository _condicionalRepository;
        private readonly IProdutoEstoqueRepository _produtoEstoqueRepository;
        private readonly IBus _bus;
        private readonly IVendaRepository _vendaRepository;

        public CondicionalCommandHandler(IVendaRepository vendaRepository,
            IProdutoEstoqueRepository produtoEstoqueRepository,
            ICondicionalRepository condicionalRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _condicionalRepository = condicionalRepository;
            _vendaRepository = vendaRepository;
            _bus = bus;
        }

        public void Handle(IncluirOperacaoCondicionalCommand message)
        {
            BeginTransaction();

            // Collects the balances reduced by returns or sales across both operations. A product
            // that appears in both is read once and reduced cumulatively, and none of these
            // balances is written until both ProcessarItens calls finish.
            var saldosBaixados = new List<CondicionalSaldo>();

            InserirOperacao(message);
            ProcessarItens(message, message.Itens, message.Operacao, saldosBaixados);

            if (message.OperacaoRestante != null)
            {
                InserirOperacao(message.OperacaoRestante);
                // The outer message is passed, so ClienteId, EmpresaId and the lending check come
                // from it. The items and the stock decision come from OperacaoRestante.
                ProcessarItens(message, message.OperacaoRestante.Itens, message.OperacaoRestante.Operacao, saldosBaixados);
            }

            // Example: a balance of 5, reduced by 2 and then by 3 across the two operations, ends
            // at 0, so its row is deleted. A remainder of 1 would be updated instead.
            foreach (var saldo in saldosBaixados)
            {
                if (saldo.Quantidade == 0m)
                    _condicionalRepository.EliminarConsignacaoSaldo(saldo);
                else
                    _condicionalRepository.AtualizarConsignacaoSaldo(saldo);
            }

            if (!Commit())
                Rollback();
        }

        public void Handle(EstornoOperacaoCondicionalCommand message)
        {
            // The result is dereferenced without a null check, so the id must name a stored
            // conditional.
            var condicional = _condicionalRepository.RecuperarCondicionalPorId(message.Id);

            // The sale is found through the shared LancamentoId and handed to
            // EliminarVendaCommand. This path returns before touching balances, stock or the
            // conditional, and commits nothing here.
            if (message.EliminarVenda && condicional.Operacao == EOperacaoCondicional.Venda)
            {
                var venda = _vendaRepository.RecuperarVendaPorLancamentoId(condicional.LancamentoId);
                _bus.SendCommand(new EliminarVendaCommand(venda.Id));
                return;
            }

            // Only the client's latest operation, judged by its Lancamento's DataLancamento, can
            // be reversed. Reversals therefore unwind in reverse order.
            if (_condicionalRepository.ChecarSeExisteCondicionalMaisRecente(condicional.ClienteId, condicional.Lancamento.DataLancamento))
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Operação de condicional não é a ultima lançada para o cliente!"));
                return;
            }

            var empresaId = condicional.Lancamento.EmpresaId;

            foreach (var item in condicional.Itens)
            {
                var saldo = _condicionalRepository.RecuperarSaldoProdutoPorClienteId(condicional.ClienteId, empresaId, item.ProdutoId);

                // Undoing a lending takes the quantity back out of the balance and puts it back in
                // stock, the mirror of ProcessarItens.
                if (condicional.Operacao == EOperacaoCondicional.Inclusao)
                {
                    if (saldo == null || saldo.Quantidade < item.Quantidade)
                    {
                        _bus.RaiseEvent(new DomainNotification("Item - " + item.ProdutoId, "O produto não disponível no saldo do cliente!"));
                        continue;
                    }

                    // Example: a balance of 2 with an item of 2 deletes the row, while a balance
                    // of 5 with an item of 2 leaves 3.
                    if (saldo.Quantidade == item.Quantidade)
                    {
                        _condicionalRepository.EliminarConsignacaoSaldo(saldo);
                    }
                    else
                    {
                        saldo.Remover(item.Quantidade);
                        _condicionalRepository.AtualizarConsignacaoSaldo(saldo);
                    }

                    var estoque = _produtoEstoqueRepository.RecuperarPorProdutoIdEmpresaId(item.ProdutoId, empresaId);
                    estoque.AdicionarNoEstoque(item.Quantidade);
                    _produtoEstoqueRepository.Atualizar(estoque);
                }
                else
                {
                    // Returns and sales had taken quantity off the balance, so reversing them adds
                    // it back. The row is recreated if it was deleted after reaching zero.
                    if (saldo == null)
                    {
                        _condicionalRepository.InserirSaldo(new CondicionalSaldo(condicional.ClienteId, empresaId, item.ProdutoId, item.Quantidade));
                    }
                    else
                    {
                        saldo.Acrescentar(item.Quantidade);
                        _condicionalRepository.AtualizarConsignacaoSaldo(saldo);
                    }

                    // Only a return had put stock back. A sale never touched stock, so reversing a
                    // sale changes the balance alone.
                    if (condicional.Operacao == EOperacaoCondicional.Devolucao)
                    {
                        var estoque = _produtoEstoqueRepository.RecuperarPorProdutoIdEmpresaId(item.ProdutoId, empresaId);
                        estoque.RemoverDoEstoque(item.Quantidade);
                        _produtoEstoqueRepository.Atualizar(estoque);
                    }
                }
            }

            // The conditional is deleted even when some items raised notifications and were
            // skipped.
            _condicionalRepository.Eliminar(condicional);

            if (!Commit())
                Rollback();
        }

        #region Helpers
        /// <summary>
        /// Moves one operation's items. The lending branch is chosen by message.Operacao, while
        /// operacaoEstoque only decides whether stock is given back in the other branch.
        /// </summary>
        private void ProcessarItens(IncluirOperacaoCondicionalCommand message,
            IEnumerable<CondicionalItemCommand> itens,
            EOperacaoCondicional operacaoEstoque,
            List<CondicionalSaldo> saldosBaixados)
        {
            foreach (var item in itens)
            {
                // Lending adds the quantity to the client's balance, inserting a balance row if
                // none exists, and takes the same quantity from stock. Example: balance 3 and
                // stock 10, lending 2, gives balance 5 and stock 8.
                if (message.Operacao == EOperacaoCondicional.Inclusao)
                {
                    var saldo = _condicionalRepository.RecuperarSaldoProdutoPorClienteId(message.ClienteId, message.EmpresaId, item.ProdutoId);

                    if (saldo != null)
                    {
                        saldo.Acrescentar(item.Quantidade);
                        _condicionalRepository.AtualizarConsignacaoSaldo(saldo);
                    }
                    else
                    {
                        _condicionalRepository.InserirSaldo(new CondicionalSaldo(message.ClienteId, message.EmpresaId, item.ProdutoId, item.Quantidade));
                    }

                    var estoque = _produtoEstoqueRepository.RecuperarPorProdutoIdEmpresaId(item.ProdutoId, message.EmpresaId);
                    estoque.RemoverDoEstoque(item.Quantidade);
                    _produtoEstoqueRepository.Atualizar(estoque);
                    continue;
                }

                // Checks the shared list first, so a product already reduced earlier in this
                // command keeps its reduced quantity instead of being reloaded.
                var saldoBaixa = saldosBaixados.FirstOrDefault(x => x.ProdutoId == item.ProdutoId);

                if (saldoBaixa == null)
                {
                    saldoBaixa = _condicionalRepository.RecuperarSaldoProdutoPorClienteId(message.ClienteId, message.EmpresaId, item.ProdutoId);
                    if (saldoBaixa != null)
                        saldosBaixados.Add(saldoBaixa);
                }

                // A missing or short balance raises a notification and leaves the balance
                // untouched. Otherwise the balance is reduced in memory only and saved later by
                // Handle.
                if (saldoBaixa == null)
                    _bus.RaiseEvent(new DomainNotification(Guid.NewGuid().ToString(), "Produto informado não consta no saldo do cliente!"));
                else if (saldoBaixa.Quantidade < item.Quantidade)
                    _bus.RaiseEvent(new DomainNotification(Guid.NewGuid().ToString(), "Saldo do produto insuficiente para a operação!"));
                else
                    saldoBaixa.Remover(item.Quantidade);

                // A return puts the quantity back in stock, while a sale keeps it out. Example:
                // balance 5 and stock 8, returning 2, gives balance 3 and stock 10.
                if (operacaoEstoque != EOperacaoCondicional.Venda)
                {
                    var estoque = _produtoEstoqueRepository.RecuperarPorProdutoIdEmpresaId(item.ProdutoId, message.EmpresaId);
                    estoque.AdicionarNoEstoque(item.Quantidade);
                    _produtoEstoqueRepository.Atualizar(estoque);
                }
            }
        }

        private void InserirOperacao(IncluirOperacaoCondicionalCommand message)
        {
            // This id is shared by the conditional and by either the sale command or the new
            // Lancamento, which lets a reversal find the sale.
            var lancamentoId = Guid.NewGuid();

            var condicional = new Condicional(message.Id, lancamentoId, message.ClienteId, message.FuncionarioId, message.Operacao);

            // With sale items, the sale command receives the lancamentoId and is sent through the
            // bus, and no Lancamento is attached here. Otherwise a Lancamento stamped with
            // DateTime.Now is created.
            if (message.VendaCommand != null && message.VendaCommand.Itens.Any())
            {
                message.VendaCommand.InserirLancamentoId(lancamentoId);
                _bus.SendCommand(message.VendaCommand);
            }
            else
            {
                condicional.Lancamento = new Lancamento(lancamentoId, message.UsuarioId, message.EmpresaId, DateTime.Now);
            }

            condicional.Itens = new List<CondicionalItem>();

            // Duplicate lines are merged into one CondicionalItem per product, each with a fresh
            // id. For example, lines of 1 and 2 for the same product become one item of 3.
            message.Itens
                .GroupBy(x => x.ProdutoId)
                .Select(x => new { ProdutoId = x.Key, Quantidade = x.Sum(i => i.Quantidade) })
                .ToList()
                .ForEach(x => condicional.Itens.Add(new CondicionalItem(Guid.NewGuid(), condicional.Id, x.ProdutoId, x.Quantidade)));

            _condicionalRepository.Inserir(condicional);
        }
        #endregion
    }
}
