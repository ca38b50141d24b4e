/*
 * Serves Atendimento records by splitting writes from reads. Inserir, Atualizar and Eliminar turn
 * their input into commands and send them on the bus, and they return nothing. Consulta and
 * RecuperarPorId read straight from _atendimentoRepository and map the entities they get to view
 * models. Inserir and Atualizar map the whole view model to a command, while Eliminar needs only
 * the id.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Clinica;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;

namespace DRAMEREL.ApplicationService.Services.Clinica
{
    public class AtendimentoApplicationService : IAtendimentoApplicationService
    {
        IAtendimentoRepository _atendimentoRepository;
        IMapper _mapper;
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public AtendimentoApplicationService(
            IAtendimentoRepository atendimentoRepository,
            IMapper mapper, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications
        )
        {
            _atendimentoRepository = atendimentoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(AtendimentoViewModel atendimento)
        {
            var comando = _mapper.Map<AtualizarAtendimentoCommand>(atendimento);
            _bus.SendCommand(comando);
        }

        public List<ConsultaAtendimentoViewModel> Consulta(ConsultaAtendimentoFiltroViewModel filtro)
        {
            // The filter view model is first mapped to a ConsultaAtendimentoFiltroCommand, because
            // the repository takes that command as its query criteria. The returned list is then
            // mapped to ConsultaAtendimentoViewModel.
            var atendimentos = _atendimentoRepository.Consulta(_mapper.Map<ConsultaAtendimentoFiltroCommand>(filtro));
            
            return _mapper.Map<List<ConsultaAtendimentoViewModel>>(atendimentos);
        }

        public void Eliminar(Guid atendimentoId)
        {
            // Deleting needs only the id, so the command is built directly and no mapping is done.
            var comando = new EliminarAtendimentoCommand(atendimentoId);
            _bus.SendCommand(comando);
        }

        public void Inserir(AtendimentoViewModel atendimento)
        {
            var comando = _mapper.Map<InserirAtendimentoCommand>(atendimento);
            _bus.SendCommand(comando);
        }

        public AtendimentoViewModel RecuperarPorId(Guid atendimentoId)
        {
            var atendimento = _atendimentoRepository.RecuperarPorId(atendimentoId);
            return _mapper.Map<AtendimentoViewModel>(atendimento);
        }
    }
}
