/*
 * Loads each cheque by id, marks it returned and passes it to the repository for update, then
 * saves all of them in one Commit, calling Rollback when Commit reports failure. A missing id
 * raises a notification on the bus and the loop moves on to the next id.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.Valores.Commands.ChequeCommands
{
    /// <summary>
    /// Handles the return of cheques. A cheque not found is notified, and then nothing is written.
    /// </summary>
    public class ChequeCommandHandler : CommandHandler,
        IHandler<DevolverChequeCommand>
    {
        /// <summary>
        /// The bus is also passed to the base class; this copy is used here to raise the not-found
        /// notifications.
        /// </summary>
        private IBus _bus;
        private IFinanceiroRepository _financeiroRepository;

        public ChequeCommandHandler(IFinanceiroRepository financeiroRepository,
                                   IUnitOfWork uow,
                                   IBus bus,
                                   IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _bus = bus;
            _financeiroRepository = financeiroRepository;
        }

        public void Handle(DevolverChequeCommand message)
        {
            foreach (var financeiroValorChequeId in message.FinanceiroValorChequeIds)
            {
                var cheque = _financeiroRepository.ObterFinanceiroValorChequePorId(financeiroValorChequeId);
                if (cheque == null)
                {
                    _bus.RaiseEvent(new DomainNotification("FinanceiroValorChequeId", "O cheque informado não foi encontrado!"));
                    // Skipping instead of stopping checks every remaining id, so each missing
                    // cheque gets its own notification.
                    continue;
                }

                cheque.Devolver();
                // The changed cheque is handed back explicitly before the single Commit below.
                _financeiroRepository.AtualizarFinanceiroValorCheque(cheque);
            }

            if (!Commit())
                Rollback();
        }
    }
}
