/*
 * Manages client types by sending insert, update and delete commands through the bus and by
 * answering reads from the repository, mapped to ClienteTipoViewModel. The service keeps no state
 * beyond its injected collaborators, so calls can come in any order.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ClienteTipoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ClienteTipoApplicationService : IClienteTipoApplicationService
    {

        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IClienteTipoRepository _clienteTipoRepository;
        public ClienteTipoApplicationService(IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications, IClienteTipoRepository clienteTipoRepository)
        {
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
            _clienteTipoRepository = clienteTipoRepository;
        }

        public void Alterar(ClienteTipoViewModel tipo)
        {
            // The update here is named Alterar, but it maps to AtualizarClienteTipoCommand just as
            // the other services' Atualizar methods map to their update commands.
            _bus.SendCommand(_mapper.Map<AtualizarClienteTipoCommand>(tipo));
        }

        public void Eliminar(Guid id)
        {
            // The delete command carries only the id.
            _bus.SendCommand(new EliminarClienteTipoCommand(id));
        }

        public void Inserir(ClienteTipoViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<InserirClienteTipoCommand>(tipo));
        }

        public ClienteTipoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ClienteTipoViewModel>(_clienteTipoRepository.RecuperarPorId(id));
        }

        public List<ClienteTipoViewModel> RecuperarPorNomeTipo(string nomeTipo)
        {
            // All types matching the name are mapped into a list, and the repository decides how
            // the name is matched.
            return _mapper.Map<List<ClienteTipoViewModel>>(_clienteTipoRepository.RecuperarPorNomeTipo(nomeTipo));
        }

    }
}
