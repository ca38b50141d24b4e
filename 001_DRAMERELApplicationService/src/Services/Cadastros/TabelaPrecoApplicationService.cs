/*
 * Manages price tables. Insert and update map the view model into the matching command and send it
 * through the bus. Delete sends a command holding only the identifier. Reads come from the
 * repository, as a text search, a single lookup by identifier, or the full list, and each result
 * is mapped into view models before it is returned.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class TabelaPrecoApplicationService : ITabelaPrecoApplicationService
    {

        private IMapper _mapper;
        private IBus _bus;
        private ITabelaPrecoRepository _precoRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public TabelaPrecoApplicationService(IMapper mapper, IBus bus,
            ITabelaPrecoRepository precoRepository
            , IDomainNotificationHandler<DomainNotification> notifications)
        {
            _mapper = mapper;
            _bus = bus;
            _precoRepository = precoRepository;
            _notifications = notifications;
        }

        public void Atualizar(TabelaPrecoViewModel tabela)
        {
            _bus.SendCommand(_mapper.Map<AtualizarTabelaPrecoCommand>(tabela));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarTabelaPrecoCommand(id));
        }

        public void Inserir(TabelaPrecoViewModel tabela)
        {
            // Sending returns nothing, so the caller cannot learn from this method whether the
            // table was created.
            _bus.SendCommand(_mapper.Map<InserirTabelaPrecoCommand>(tabela));
        }

        public List<TabelaPrecoViewModel> Procurar(string texto)
        {
            // The text reaches the repository unchanged, and the matching rules live there.
            return _mapper.Map<List<TabelaPrecoViewModel>>(_precoRepository.Procurar(texto));
        }

        public TabelaPrecoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<TabelaPrecoViewModel>(_precoRepository.RecuperarPorId(id));
        }

        public List<TabelaPrecoViewModel> RecuperarTodas()
        {
            // Every table the repository returns is mapped at once, with no paging, so the cost
            // grows with the number of tables.
            return _mapper.Map<List<TabelaPrecoViewModel>>(_precoRepository.RecuperarTodas());
        }
    }
}
