/*
 * Serves extra product information records. Insert and update map the view model into the matching
 * command and send it on the bus. Delete builds its command from the identifier alone. The two
 * reads fetch from the repository and map the results back into view models. Beyond the injected
 * collaborators the service holds no state, so each call stands alone and the order of calls does
 * not matter to it.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoInformacaoExtraApplicationService : BaseApplicationService, IProdutoInformacaoExtraApplicationService
    {
        private IProdutoInformacaoExtraRepository _produtoInformacaoExtraRepository;
        private IMapper _mapper;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ProdutoInformacaoExtraApplicationService(IProdutoInformacaoExtraRepository produtoInformacaoExtraRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _produtoInformacaoExtraRepository = produtoInformacaoExtraRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(ProdutoInformacaoExtraViewModel nutri)
        {
            _bus.SendCommand(_mapper.Map<AtualizarProdutoInformacaoExtraCommand>(nutri));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarProdutoInformacaoExtraCommand(id));
        }

        public void Inserir(ProdutoInformacaoExtraViewModel nutri)
        {
            _bus.SendCommand(_mapper.Map<InserirProdutoInformacaoExtraCommand>(nutri));
        }

        public List<ProdutoInformacaoExtraViewModel> Procurar(string procura)
        {
            // The search text goes to the repository unchanged. How it matches, and what an empty
            // or null value returns, is decided there.
            return _mapper.Map<List<ProdutoInformacaoExtraViewModel>>(_produtoInformacaoExtraRepository.Procurar(procura));
        }

        public ProdutoInformacaoExtraViewModel RecuperarPorId(Guid id)
        {
            // The repository result is mapped as it comes. When no record has this identifier,
            // what the caller gets depends on what the repository returns and how the mapper
            // treats it.
            return _mapper.Map<ProdutoInformacaoExtraViewModel>(_produtoInformacaoExtraRepository.RecuperarPorId(id));
        }
    }




}
