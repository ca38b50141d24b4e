/*
 * Application service for the Objeto records of service orders. Insert and update map the view
 * model to commands with AutoMapper, deletion builds its command from the id, and every command is
 * sent through IBus. Reads go to IObjetoRepository and are mapped back to ObjetoViewModel. No
 * validation happens here.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.ControleOrdemServico
{
    public class ObjetoApplicationService : IObjetoApplicationService
    {
        private IObjetoRepository _objetoRepository;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IBus _bus;
        public ObjetoApplicationService(IObjetoRepository objetoRepository,
                                      IMapper mapper,
                                      IDomainNotificationHandler<DomainNotification> notifications,
                                      IBus bus)
        {
            _objetoRepository = objetoRepository;
            _mapper = mapper;
            _notifications = notifications;
            _bus = bus;
        }

        public void Atualizar(ObjetoViewModel objeto)
        {
            // Insert and update depend on the AutoMapper configuration from ObjetoViewModel to
            // each command type for every field the command receives.
            _bus.SendCommand(_mapper.Map<AtualizarObjetoCommand>(objeto));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarObjetoCommand(id));
        }

        public void Inserir(ObjetoViewModel objeto)
        {
            _bus.SendCommand(_mapper.Map<InserirObjetoCommand>(objeto));
        }

        public List<ObjetoViewModel> ProcurarPorNome(string nome)
        {
            // The name is passed unchanged; how it is matched is decided by the repository.
            return _mapper.Map<List<ObjetoViewModel>>(_objetoRepository.ProcurarPorNome(nome));
        }

        public ObjetoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ObjetoViewModel>(_objetoRepository.RecuperarPorId(id));
        }
    }
}
