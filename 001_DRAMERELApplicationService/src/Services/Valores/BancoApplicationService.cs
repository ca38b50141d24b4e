/*
 * Maps view models through AutoMapper in both directions. The statement filter becomes a
 * BancoValorFiltroCommand for the repository, and the entries come back as ExtratoContaViewModel.
 * Status changes and deposits or withdrawals become commands sent on the bus, and those methods
 * return nothing.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Bancario;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Valores.Commands.BancoCommands;
using DRAMEREL.Domain.Valores.Repositories;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Valores
{
    /// <summary>
    /// The statement reads the account's bank entries; status changes, deposits and withdrawals go
    /// to the bus as commands.
    /// </summary>
    public class BancoApplicationService : BaseApplicationService, IBancoApplicationService
    {
        IBancoRepository _bancoRepository;
        IMapper _mapper;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public BancoApplicationService(IBancoRepository bancoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _bancoRepository = bancoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public List<ExtratoContaViewModel> Extrato(BancoValorFiltroViewModel filtro)
        {
            // Only the filter fields covered by the mapping profile reach the repository query,
            // since the view model is first mapped to a command.
            return _mapper.Map<List<ExtratoContaViewModel>>(_bancoRepository.Extrato(_mapper.Map<BancoValorFiltroCommand>(filtro)));
        }

        public void AtualizarStatus(BancoValorAlterarStatusViewModel status)
        {
            var command = _mapper.Map<AtualizarStatusValorBancarioCommand>(status);
            // The caller gets no result: whatever handles the command is not visible from here.
            _bus.SendCommand(command);
        }

        public void DepositarSacar(DepositoSaqueViewModel deposito)
        {
            // One command type carries both cases; the view model's Saque flag tells a withdrawal
            // from a deposit.
            var command = _mapper.Map<DepositoSaqueBancarioCommand>(deposito);
            _bus.SendCommand(command);
        }
    }
}
