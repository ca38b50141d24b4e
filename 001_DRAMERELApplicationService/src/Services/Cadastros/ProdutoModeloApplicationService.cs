/*
 * Manages product models. Insert and update map the view model to a command and send it on the
 * bus. Delete sends a command built from the identifier. Reads query the repository and map
 * entities into view models, either by identifier or by a category-name search.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoModeloApplicationService : IProdutoModeloApplicationService
    {
        private IProdutoModeloRepository _ProdutoModeloRepository;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IBus _bus;

        public ProdutoModeloApplicationService(IProdutoModeloRepository ProdutoModeloRepository, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications, IBus bus)
        {
            _ProdutoModeloRepository = ProdutoModeloRepository;
            _mapper = mapper;
            _notifications = notifications;
            _bus = bus;
        }


        public void Atualizar(ProdutoModeloViewModel categoria)
        {
            var comando = _mapper.Map<AtualizarProdutoModeloCommand>(categoria);
            // The command is sent on the bus and nothing is returned. The caller learns the
            // outcome only through whatever the command's handler reports.
            _bus.SendCommand(comando);
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarProdutoModeloCommand(id));
        }

        public void Inserir(ProdutoModeloViewModel categoria)
        {
            var comando = _mapper.Map<InserirProdutoModeloCommand>(categoria);
            _bus.SendCommand(comando);
        }

        public List<ProdutoModeloViewModel> ProcurarPorNomeCategoria(string nomeCategoria)
        {
            // The name text goes to the repository unchanged, and the matching rules live there.
            // The mapped list is returned in the order the repository gives.
            return _mapper.Map<List<ProdutoModeloViewModel>>(_ProdutoModeloRepository.ProcurarPorNomeCategoria(nomeCategoria));
        }


        public ProdutoModeloViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ProdutoModeloViewModel>(_ProdutoModeloRepository.RecuperarPorId(id));
        }
    }
}
