/*
 * Same shape as the Objeto service, for ObjetoValor records. Writes become commands dispatched via
 * IBus. Reads come from IObjetoValorRepository and are mapped to ObjetoValorViewModel.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoValorCommands;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.ControleOrdemServico
{
    public class ObjetoValorApplicationService : IObjetoValorApplicationService
    {
        private IObjetoValorRepository _ObjetoValorRepository;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IBus _bus;
        public ObjetoValorApplicationService(IObjetoValorRepository ObjetoValorRepository,
                                      IMapper mapper,
                                      IDomainNotificationHandler<DomainNotification> notifications,
                                      IBus bus)
        {
            _ObjetoValorRepository = ObjetoValorRepository;
            _mapper = mapper;
            _notifications = notifications;
            _bus = bus;
        }

        public void Atualizar(ObjetoValorViewModel ObjetoValor)
        {
            // Update and insert are pure AutoMapper conversions from the view model to the
            // command, so nothing is checked or filled here before sending.
            _bus.SendCommand(_mapper.Map<AtualizarObjetoValorCommand>(ObjetoValor));
        }

        public void Eliminar(Guid id)
        {
            // Sends only the id; no existence check happens here.
            _bus.SendCommand(new EliminarObjetoValorCommand(id));
        }

        public void Inserir(ObjetoValorViewModel ObjetoValor)
        {
            _bus.SendCommand(_mapper.Map<InserirObjetoValorCommand>(ObjetoValor));
        }

        /// <summary>
        /// Despite the method name, the argument is an identification string passed to
        /// ProcurarPorIdentificacao. A search through this method therefore matches on
        /// identification, not on a name field.
        /// </summary>
        public List<ObjetoValorViewModel> ProcurarPorNome(string identificacao)
        {
            return _mapper.Map<List<ObjetoValorViewModel>>(_ObjetoValorRepository.ProcurarPorIdentificacao(identificacao));
        }

        public ObjetoValorViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ObjetoValorViewModel>(_ObjetoValorRepository.RecuperarPorId(id));
        }
    }
}
