/*
 * Turns requests about product families into bus commands, and answers family lookups from the
 * repository. Writes never touch the repository directly: insert and update map the view model
 * into a command with AutoMapper and hand it to the bus. Any validation or saving then happens
 * wherever that command is handled. Reads go the other way, fetching from the repository and
 * mapping the result back into view models.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoFamiliaCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoFamiliaApplicationService : IProdutoFamiliaApplicationService
    {
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IProdutoFamiliaRepository _produtoFamiliaRepository;
        private IBus _bus;

        public ProdutoFamiliaApplicationService(IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications,
            IProdutoFamiliaRepository produtoFamiliaRepository, IBus bus)
        {
            _mapper = mapper;
            _notifications = notifications;
            _produtoFamiliaRepository = produtoFamiliaRepository;
            _bus = bus;
        }

        public void Atualizar(ProdutoFamiliaViewModel familia)
        {
            // The mapping runs before the send, so if AutoMapper has no map from this view model
            // to the command it throws here and nothing reaches the bus.
            _bus.SendCommand(_mapper.Map<AtualizarProdutoFamiliaCommand>(familia));
        }

        public void Eliminar(Guid id)
        {
            // Deleting needs only the identifier, so the command is built directly instead of
            // being mapped from a view model.
            _bus.SendCommand(new EliminarProdutoFamiliaCommand(id));
        }

        public void Inserir(ProdutoFamiliaViewModel familia)
        {
            _bus.SendCommand(_mapper.Map<InserirProdutoFamiliaCommand>(familia));
        }

        public List<ProdutoFamiliaViewModel> ProcurarPorNome(string nome)
        {
            return _mapper.Map<List<ProdutoFamiliaViewModel>>(_produtoFamiliaRepository.ProcurarPorNome(nome));
        }

        public ProdutoFamiliaViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ProdutoFamiliaViewModel>(_produtoFamiliaRepository.RecuperarPorId(id));
        }
    }
}
