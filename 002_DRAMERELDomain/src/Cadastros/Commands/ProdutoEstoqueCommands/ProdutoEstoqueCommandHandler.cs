/*
 * Handles stock-record commands by building a ProdutoEstoque entity from the message and
 * validating it. If validation fails, its errors are sent as notifications and the handler stops.
 * For inserts, a valid entity goes to the repository and is committed, and
 * ProdutoEstoqueInseridoEvent is raised on the bus only when Commit() succeeds. The update handler
 * builds and validates the entity the same way. Both handlers pass decimal.Zero to the entity as
 * the stock quantity, whatever the message's Estoque holds.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public partial class ProdutoEstoqueCommandHandler : CommandHandler,
        IHandler<InserirProdutoEstoqueCommand>,
        IHandler<AtualizarProdutoEstoqueCommand>, 
        IHandler<EliminarProdutoEstoqueCommand>,
        IHandler<AjustarEstoqueProdutoEstoqueCommand>
    {
        /// <summary>
        /// The repository, unit of work and bus are kept from the constructor; the unit of work and
        /// bus are also handed to the base CommandHandler.
        /// </summary>
        private IProdutoEstoqueRepository _repository;
        private IUnitOfWork _uow;
        private IBus _bus;

        public ProdutoEstoqueCommandHandler(IProdutoEstoqueRepository repository,
                                    IUnitOfWork uow,
                                    IBus bus,
                                    IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _uow = uow;
            _bus = bus;
        }

        public void Handle(InserirProdutoEstoqueCommand message)
        {
            // The entity is created with zero stock whatever the message holds. message.Ativo
            // comes from the command, and the insert command always sets it to true.
            var produtoEstoque = new ProdutoEstoque(message.Id, message.ProdutoId, message.EmpresaId, message.Tributo, message.AliquotaIcms, message.ReducaoIcms, message.IvaST, decimal.Zero, message.PrecoCompra,
                                              message.PrecoCusto, message.Lucro, message.PrecoVendaVista, message.PrecoVendaPrazo, message.ProdutoRevenda,
                                              message.ProdutoUsoConsumo, message.Ativo, message.Favorito);

            // When the entity is invalid, ProdutoEstoqueValido has already notified the errors, so
            // nothing is inserted or committed.
            if (!ProdutoEstoqueValido(produtoEstoque)) return;

            _repository.Inserir(produtoEstoque);

            // No event follows a failed commit. The event carries message.Estoque, so after
            // IniciarEstoque(10) it reports 10, while the saved entity holds 0.
            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoEstoqueInseridoEvent(message.Id, message.ProdutoId, message.EmpresaId, message.Estoque, message.PrecoCompra, message.PrecoCusto, 
                                message.Lucro, message.PrecoVendaVista, message.PrecoVendaPrazo, message.Ativo));
            }
        }

        public void Handle(AtualizarProdutoEstoqueCommand message)
        {
            var produtoEstoque = new ProdutoEstoque(message.Id, message.ProdutoId, message.EmpresaId, message.Tributo, message.AliquotaIcms, message.ReducaoIcms, message.IvaST, decimal.Zero, message.PrecoCompra,
                                              message.PrecoCusto, message.Lucro, message.PrecoVendaVista, message.PrecoVendaPrazo, message.ProdutoRevenda,
                                              message.ProdutoUsoConsumo, message.Ativo, message.Favorito);

            if (!ProdutoEstoqueValido(produtoEstoque)) return;
        }

        private bool ProdutoEstoqueValido(ProdutoEstoque produtoEstoque)
        {
            // Returns true at once when the entity is valid. Otherwise it forwards the entity's
            // ValidationResult to the notifications and returns false.
            if (produtoEstoque.EhValido())
                return true;

            NotificarValidacoesErro(produtoEstoque.ValidationResult);
            return false;
        }
    }
}
