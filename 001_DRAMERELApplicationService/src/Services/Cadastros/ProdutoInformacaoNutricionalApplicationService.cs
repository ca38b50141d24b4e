/*
 * Manages nutritional information records for products by splitting writes from reads. Insert and
 * update map the incoming view model to a command with AutoMapper and send it through the bus.
 * Delete sends a command built from the identifier. Searches and lookups by identifier query the
 * repository and map the entities back into view models. The service itself never checks the data;
 * that is left to whatever handles the commands on the bus.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoInformacaoNutricionalApplicationService : BaseApplicationService, IProdutoInformacaoNutricionalApplicationService
    {
        private IProdutoInformacaoNutricionalRepository _produtoInformacaoNutricionalRepository;
        private IMapper _mapper;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ProdutoInformacaoNutricionalApplicationService(IProdutoInformacaoNutricionalRepository produtoInformacaoNutricionalRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _produtoInformacaoNutricionalRepository = produtoInformacaoNutricionalRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(ProdutoInformacaoNutricionalViewModel nutri)
        {
            // The command type comes from the generic argument, so the view model must have a
            // configured map to the update command, separate from the one used for insert.
            _bus.SendCommand(_mapper.Map<AtualizarProdutoInformacaoNutricionalCommand>(nutri));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarProdutoInformacaoNutricionalCommand(id));
        }

        public void Inserir(ProdutoInformacaoNutricionalViewModel nutri)
        {
            _bus.SendCommand(_mapper.Map<InserirProdutoInformacaoNutricionalCommand>(nutri));
        }

        public List<ProdutoInformacaoNutricionalViewModel> Procurar(string procura)
        {
            // The mapper turns the whole repository result into a list in one call, so an empty
            // result gives an empty list.
            return _mapper.Map<List<ProdutoInformacaoNutricionalViewModel>>(_produtoInformacaoNutricionalRepository.Procurar(procura));
        }

        public ProdutoInformacaoNutricionalViewModel RecuperarPorId(Guid id)
        {
            // Only the identifier is passed on; no other lookup key is offered here.
            return _mapper.Map<ProdutoInformacaoNutricionalViewModel>(_produtoInformacaoNutricionalRepository.RecuperarPorId(id));
        }
    }




}
