/*
 * Each handler first moves the wallet's counter on the wallet the repository returns, then adds or
 * updates the slip rows, and saves both in one Commit, calling Rollback when Commit reports
 * failure. Neither handler asks the repository to update anything: the wallet and the slips read
 * for a remittance are changed in place and are saved because they are tracked.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.Valores.Commands.BoletoCommands
{
    /// <summary>
    /// Stores the slips of a wallet and its remittances, with the wallet's counters.
    /// </summary>
    public class BoletoCommandHandler : CommandHandler,
        IHandler<InserirBoletoCommand>,
        IHandler<RemessaBoletoCommand>
    {
        private IBoletoRepository _boletoRepository;

        public BoletoCommandHandler(IBoletoRepository boletoRepository,
                                    IUnitOfWork uow,
                                    IBus bus,
                                    IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _boletoRepository = boletoRepository;
        }

        public void Handle(InserirBoletoCommand message)
        {
            _boletoRepository.RecuperarCarteiraPorId(message.ContaBancoCarteiraId).AlterarUltimoBoleto(message.UltimoBoleto);

            // Each receivable becomes its own row with the same wallet and NossoNumero; with an
            // empty list, only the wallet's counter changes.
            foreach (var financeiroValorId in message.FinanceiroValorIds)
                _boletoRepository.Incluir(new FinanceiroValorBoleto(financeiroValorId, message.ContaBancoCarteiraId, message.NossoNumero));

            if (!Commit())
                Rollback();
        }

        public void Handle(RemessaBoletoCommand message)
        {
            _boletoRepository.RecuperarCarteiraPorId(message.ContaBancoCarteiraId).AlterarUltimaRemessa(message.Remessa);

            // Ids that have no slip row are skipped without any notification.
            foreach (var boleto in _boletoRepository.RecuperarPorFinanceiroValorIds(message.FinanceiroValorIds))
                boleto.AtribuirRemessa(message.Remessa);

            if (!Commit())
                Rollback();
        }
    }
}
