/*
 * Maintains client referral records for marketing. Inserir, Atualizar and Eliminar each send one
 * command through the bus. The two reads query the repository and map the results to view models.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ClienteIndicacaoMarketingApplicationService : BaseApplicationService, IClienteIndicacaoMarketingApplicationService
    {

        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IClienteIndicacaoMarketingRepository _repository;
        public ClienteIndicacaoMarketingApplicationService(IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications, IClienteIndicacaoMarketingRepository repository)
        {
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
            _repository = repository;
        }

        public void Atualizar(ClienteIndicacaoMarketingViewModel indicacao)
        {
            // Update and insert differ only in the command type the view model is mapped to.
            _bus.SendCommand(_mapper.Map<AtualizarClienteIndicacaoMarketingCommand>(indicacao));
        }

        public void Eliminar(Guid id)
        {
            // Deletion needs only the id, so the command is built directly rather than mapped.
            _bus.SendCommand(new EliminarClienteIndicacaoMarketingCommand(id));
        }

        public void Inserir(ClienteIndicacaoMarketingViewModel indicacao)
        {
            _bus.SendCommand(_mapper.Map<InserirClienteIndicacaoMarketingCommand>(indicacao));
        }

        public List<ClienteIndicacaoMarketingViewModel> ProcurarPorIndicacao(string indicacao)
        {
            // The referral text is passed unchanged to the repository, and every match is mapped
            // into a list.
            return _mapper.Map<List<ClienteIndicacaoMarketingViewModel>>(_repository.ProcurarPorIndicacao(indicacao));
        }

        public ClienteIndicacaoMarketingViewModel RecuperarPorId(Guid id)
        {
            // Maps the single record the repository returns for this id.
            return _mapper.Map<ClienteIndicacaoMarketingViewModel>(_repository.RecuperarPorId(id));
        }
    }
}
