/*
 * Handles sale plans: writes are mapped into commands and sent over the bus, while reads query the
 * repository and map the entities to view models with AutoMapper. The write methods return
 * nothing, so callers get no result from them here. The reads that return plan data sort each
 * plan's Parcelas ascending by Dias before returning, except ProcurarPorId.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Pedido
{
    public class PlanoVendaApplicationService : IPlanoVendaApplicationService
    {
        IPlanoVendaRepository _planoVendaRepository;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;
        IMapper _mapper;

        public PlanoVendaApplicationService(IPlanoVendaRepository planoVendaRepository, IBus bus, IDomainNotificationHandler<DomainNotification> notifications, IMapper mapper)
        {
            _planoVendaRepository = planoVendaRepository;
            _bus = bus;
            _notifications = notifications;
            _mapper = mapper;
        }

        public void Atualizar(PlanoVendaViewModel plano)
        {
            // AutoMapper turns the view model into the update command, and the bus dispatches it.
            _bus.SendCommand(_mapper.Map<AtualizarPlanoVendaCommand>(plano));
        }

        public void Eliminar(Guid id)
        {
            // Deletion needs only the id, so the command is built directly, without the mapper.
            _bus.SendCommand(new EliminarPlanoVendaCommand(id));
        }

        public void Inserir(PlanoVendaViewModel plano)
        {
            _bus.SendCommand(_mapper.Map<InserirPlanoVendaCommand>(plano));
        }

        public List<PlanoVendaViewModel> ProcurarPorDescricao(string descricao)
        {
            // Each plan's Parcelas is replaced below by a new list sorted by Dias; for example,
            // days 60, 30, 90 become 30, 60, 90.
            var result = _mapper.Map<List<PlanoVendaViewModel>>(_planoVendaRepository.RecuperarDescricao(descricao));
            if (result != null)
            {
                result.ForEach(x =>
                {
                    x.Parcelas = x.Parcelas.OrderBy(p => p.Dias).ToList();
                });
            }
            return result;
        }

        public List<PlanoVendaViewModel> ProcurarPorEspecieValor(EEspecieValor especieValor)
        {
            var result = _mapper.Map<List<PlanoVendaViewModel>>(_planoVendaRepository.RecuperarPorEspecieValor(especieValor));
            if (result != null)
            {
                result.ForEach(x =>
                {
                    x.Parcelas = x.Parcelas.OrderBy(p => p.Dias).ToList();
                });
            }
            return result;
        }

        /// <summary>
        /// Wraps the single lookup in a list, with one element when mapping yields a plan and empty
        /// otherwise; unlike RecuperarPorId, Parcelas keeps its mapped order.
        /// </summary>
        public List<PlanoVendaViewModel> ProcurarPorId(Guid id)
        {
            var model = new List<PlanoVendaViewModel>();
            var item = _mapper.Map<PlanoVendaViewModel>(_planoVendaRepository.RecuperarPorId(id));
            if (item != null) model.Add(item);
            return model;
        }

        public PlanoVendaViewModel RecuperarPorId(Guid id)
        {
            var item = _mapper.Map<PlanoVendaViewModel>(_planoVendaRepository.RecuperarPorId(id));
            if (item != null)
                item.Parcelas = item.Parcelas.OrderBy(x => x.Dias).ToList();
            return item;
        }
    }
}
