using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleMarketplace;
using DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;
using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceCommands;
using DRAMEREL.Domain.ControleMarketPlace.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.ControleMarketPlace
{
    /// <summary>
    /// Marketplace account service. Writes are sent as commands on the bus and return nothing, so
    /// results or errors come back only through the bus and its notifications. Reads map repository
    /// entities into view models.
    /// </summary>
    public class MarketPlaceApplicationService : IMarketPlaceApplicationService
    {
        private IMarketPlaceRepository _marketPlaceRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        public MarketPlaceApplicationService(IMarketPlaceRepository marketPlaceRepository, IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _marketPlaceRepository = marketPlaceRepository;
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
        }

        public void Atualizar(MarketPlaceViewModel marketPlace)
        {
            _bus.SendCommand(_mapper.Map<AtualizarMarketPlaceCommand>(marketPlace));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarMarketPlaceCommand(id));
        }

        public void Inserir(MarketPlaceViewModel marketPlace)
        {
            _bus.SendCommand(_mapper.Map<InserirMarketPlaceCommand>(marketPlace));
        }

        public MarketPlaceViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<MarketPlaceViewModel>(_marketPlaceRepository.RecuperarPorId(id));
        }

        public List<MarketPlaceViewModel> Procurar(string conta)
        {
            return _mapper.Map<List<MarketPlaceViewModel>>(_marketPlaceRepository.ProcurarPorNome(conta));
        }
        public List<VendaMarketPlaceConsultaViewModel> Consulta(VendasMarketPlaceFiltroViewModel filtro)
        {
           // The filter view model is first mapped to a domain filter command and passed straight
           // to the repository, not sent on the bus. The matching sales are then mapped back into
           // query view models.
           return _mapper.Map<List<VendaMarketPlaceConsultaViewModel>>(_marketPlaceRepository.Consultar(_mapper.Map<DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand.VendaMarketPlaceConsultaFiltroCommand>(filtro)));
        }
        public void AlterarVenda(VendaMarketPlaceConsultaViewModel venda)
        {
            // Sales are changed by mapping the same query view model that Consulta returns into a
            // command.
            _bus.SendCommand(_mapper.Map<AlterarVendaMarketplaceCommand>(venda));
        }
    }
}
