/*
 * Fronts desossa records for callers. Every write becomes a command sent on the bus, either mapped
 * by AutoMapper from a view model or built straight from an id. Every read queries
 * IDesossaRepository and maps the entities back to view models. Writes return nothing, so their
 * outcome is left to the bus and its handlers.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Receitas;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Receitas.Commands.DesossaCommands;
using DRAMEREL.Domain.Receitas.Repositories;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Receitas
{
    public class DesossaApplicationService : IDesossaApplicationService
    {
        private IDesossaRepository _desossaRepostory;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IBus _bus;
        private IMapper _mapper;

        public DesossaApplicationService(IDesossaRepository desossaRepostory, IDomainNotificationHandler<DomainNotification> notifications, IBus bus, IMapper mapper)
        {
            _desossaRepostory = desossaRepostory;
            _notifications = notifications;
            _bus = bus;
            _mapper = mapper;
        }

        public void AtualizarDesossaPeca(DesossaPecaViewModel desossaPeca)
        {
            _bus.SendCommand(_mapper.Map<AtualizarDesossaPecaCommand>(desossaPeca));
        }

        public List<DesossaConsultaViewModel> ConsultarDesossa(DesossaConsultaFiltroViewModel filtro)
        {
            // The filter is mapped to DesossaConsultaFiltroCommand only to serve as the query
            // argument; it goes to the repository and is not sent on the bus.
            return _mapper.Map<List<DesossaConsultaViewModel>>(_desossaRepostory.ConsultarDessosa(_mapper.Map<DesossaConsultaFiltroCommand>(filtro)));
        }

        /// <summary>
        /// Sends EliminarDesossaCommand keyed by lancamento id, whereas EliminarDesossaPeca keys
        /// its command by the id of a single piece.
        /// </summary>
        public void EliminarDesossa(Guid lancamentoId)
        {
            _bus.SendCommand(new EliminarDesossaCommand(lancamentoId));
        }

        public void EliminarDesossaPeca(Guid id)
        {
            _bus.SendCommand(new EliminarDesossaPecaCommand(id));
        }

        public void InserirDesossa(DesossaViewModel desossa)
        {
            _bus.SendCommand(_mapper.Map<InserirDesossaCommand>(desossa));
        }

        public void InserirDesossaPeca(DesossaPecaViewModel desossaPeca)
        {
            _bus.SendCommand(_mapper.Map<InserirDesossaPecaCommand>(desossaPeca));
        }

        /// <summary>
        /// Uses the repository's plain RecuperarPorId, while RecuperarDesossaPorLancamentoId looks
        /// up by lancamento id and maps to the whole DesossaViewModel.
        /// </summary>
        public DesossaPecaViewModel RecuperarDesossaPecaPorId(Guid id)
        {
            return _mapper.Map<DesossaPecaViewModel>(_desossaRepostory.RecuperarPorId(id));
        }

        public List<DesossaPecaViewModel> RecuperarDesossaPecas(string nomePeca)
        {
            return _mapper.Map<List<DesossaPecaViewModel>>(_desossaRepostory.RecuperarPorNomePeca(nomePeca));
        }

        public DesossaViewModel RecuperarDesossaPorLancamentoId(Guid lancamentoId)
        {
            return _mapper.Map<DesossaViewModel>(_desossaRepostory.RecuperarPorLancamentoId(lancamentoId));
        }
    }
}
