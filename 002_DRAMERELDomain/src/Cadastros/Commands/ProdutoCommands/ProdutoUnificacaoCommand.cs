/*
 * Merges two product records. ProdutoUnificacaoCommand names the product to keep and the product
 * to remove. ProdutoUnificacaoCommandHandler validates both ids and then, inside one transaction,
 * calls UnificarProduto on the sale, purchase, stock movement, comanda and fiscal repositories.
 * For every company returned by a "%" search, it then adds the removed product's stock to the kept
 * product and removes the duplicate. Validation failures are raised as DomainNotification events
 * on the bus and read back through the shared notification handler before any write starts, and a
 * failed commit or an exception ends in Rollback.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Repositories;
using DRAMEREL.Domain.Pedido.Repositories;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoUnificacaoCommand : Command
    {
        public ProdutoUnificacaoCommand(Guid produtoIdCorreto, Guid produtoIdEliminar)
        {
            ProdutoIdCorreto = produtoIdCorreto;
            ProdutoIdEliminar = produtoIdEliminar;
        }

        public Guid ProdutoIdEliminar { get; private set; }

        public Guid ProdutoIdCorreto { get; private set; }
    }

    /// <summary>
    /// Depends on the base CommandHandler for BeginTransaction, Commit and Rollback.
    /// </summary>
    public class ProdutoUnificacaoCommandHandler : CommandHandler,
        IHandler<ProdutoUnificacaoCommand>
    {
        /// <summary>
        /// The repositories are injected and kept for the handler's lifetime; _bus and
        /// _notifications are the same instances that are also passed to the base constructor.
        /// </summary>
        private IProdutoRepository _produtoRepository;
        private IVendaRepository _vendaRepository;
        private IMovimentacaoEstoqueRepository _movimentacaoEstoqueRepository;
        private ICompraRepository _compraRepository;
        private IComandaRepository _comandaRepository;
        private IFiscalRepository _fiscalRepository;
        private IBus _bus;
        private IEmpresaRepository _empresaRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ProdutoUnificacaoCommandHandler(IFiscalRepository fiscalRepository, IEmpresaRepository empresaRepository, IComandaRepository comandaRepository, IProdutoRepository produtoRepository,
            IVendaRepository vendaRepository,
            IMovimentacaoEstoqueRepository movimentacaoEstoqueRepository,
            ICompraRepository compraRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _fiscalRepository = fiscalRepository;
            _empresaRepository = empresaRepository;
            _comandaRepository = comandaRepository;
            _produtoRepository = produtoRepository;
            _vendaRepository = vendaRepository;
            _movimentacaoEstoqueRepository = movimentacaoEstoqueRepository;
            _compraRepository = compraRepository;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// Work runs in a fixed order: validate, stop if any notification exists, open the
        /// transaction, merge the references, move the stock and save, then commit.
        /// </summary>
        public void Handle(ProdutoUnificacaoCommand message)
        {
            var produtoIdCorreto = message.ProdutoIdCorreto;
            var produtoIdEliminar = message.ProdutoIdEliminar;

            // This branch raises a notification but does not return, so both lookups below still
            // run; the HasNotifications check is what stops the merge.
            if (message.ProdutoIdCorreto == message.ProdutoIdEliminar)
            {
                _bus.RaiseEvent(new DomainNotification(nameof(message.ProdutoIdEliminar), "O produto a ser eliminado deve ser diferente do produto correto!"));
            }

            var produtoEliminar = _produtoRepository.RecuperarPorId(message.ProdutoIdEliminar);
            var produtoCorreto = _produtoRepository.RecuperarPorId(message.ProdutoIdCorreto);

            if (produtoCorreto == null)
            {
                _bus.RaiseEvent(new DomainNotification(nameof(message.ProdutoIdCorreto), "O produto correto para ficar cadastrado não foi localizado! Verique se o produto existe."));
            }

            if (produtoEliminar == null)
            {
                _bus.RaiseEvent(new DomainNotification(nameof(message.ProdutoIdEliminar), "O produto a ser eliminado não foi encontrado! Verifique se o produto existe."));
            }

            // One check covers all three validations above, so any combination of failures returns
            // before a transaction is opened.
            if (_notifications.HasNotifications())
            {
                return;
            }

            try
            {
                // The transaction is opened before the first UnificarProduto call so that all
                // repository writes commit or roll back together.
                BeginTransaction();


                _vendaRepository.UnificarProduto(message.ProdutoIdCorreto, message.ProdutoIdEliminar);
                _compraRepository.UnificarProduto(message.ProdutoIdCorreto, message.ProdutoIdEliminar);
                _movimentacaoEstoqueRepository.UnificarProduto(message.ProdutoIdCorreto, message.ProdutoIdEliminar);
                _comandaRepository.UnificarProduto(message.ProdutoIdCorreto, message.ProdutoIdEliminar);
                _fiscalRepository.UnificarProduto(message.ProdutoIdCorreto, message.ProdutoIdEliminar);
                // The "%" text makes ProcurarPorTexto the source of the company list, and the
                // stock is merged separately for each company id.
                foreach (var empresa in _empresaRepository.ProcurarPorTexto("%"))
                {
                    var estoqueEliminar = _produtoRepository.RecuperarEstoquePorProdutoId(produtoIdEliminar, empresa.Id);
                    var estoqueCorreto = _produtoRepository.RecuperarEstoquePorProdutoId(produtoIdCorreto, empresa.Id);

                    // For example, if the product being removed has stock 4 and the kept product
                    // has stock 10 in one company, 4 is passed to AdicionarNoEstoque on the kept
                    // record, and AtualizarEstoque then saves it.
                    estoqueCorreto.AdicionarNoEstoque(estoqueEliminar.Estoque);

                    _produtoRepository.AtualizarEstoque(estoqueCorreto);

                    // These calls sit inside the loop, so they run once per company with the same
                    // produtoEliminar and produtoCorreto instances.
                    _produtoRepository.Eliminar(produtoEliminar);
                    _produtoRepository.Atualizar(produtoCorreto);
                }

                // When Commit returns false, the changes are rolled back and no notification is
                // raised here.
                if (!Commit()) Rollback();
            }
            catch (Exception ex)
            {
                // Any exception's message is raised under the key "Erro" before the rollback, so
                // callers see the failure through the notification handler.
                _bus.RaiseEvent(new DomainNotification("Erro", ex.Message));
                Rollback();
            }
        }
    }
}
