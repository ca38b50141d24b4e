/*
 * Manages product subgroups, which belong to a product group. Writes map the view model, or wrap
 * the identifier, into commands sent on the bus. Reads query the repository and map entities into
 * view models. Listing a group's subgroups adds one step the other reads lack: after mapping, the
 * list is sorted by subgroup name.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoSubgrupoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System.Collections.Generic;
using System.Linq;
using System;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoSubgrupoApplicationService : BaseApplicationService, IProdutoSubgrupoApplicationService
    {
        private IProdutoSubgrupoRepository _produtoSubgrupoRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ProdutoSubgrupoApplicationService(IProdutoSubgrupoRepository produtoSubgrupoRepository, IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _produtoSubgrupoRepository = produtoSubgrupoRepository;
            _bus = bus;
            _mapper = mapper;
            _notifications = notifications;
        }

        public void Atualizar(ProdutoSubgrupoViewModel produtoSubgrupo)
        {
            _bus.SendCommand(_mapper.Map<AtualizarProdutoSubgrupoCommand>(produtoSubgrupo));
        }

        public void Eliminar(Guid id)
        {
            // Only the identifier travels in the command; loading and removing the record is left
            // to its handler.
            _bus.SendCommand(new EliminarProdutoSubgrupoCommand(id));
        }

        public void Inserir(ProdutoSubgrupoViewModel produtoSubgrupo)
        {
            _bus.SendCommand(_mapper.Map<InserirProdutoSubgrupoCommand>(produtoSubgrupo));
        }

        public List<ProdutoSubgrupoViewModel> ProcurarPorNome(string nome)
        {
            // Unlike the listing by group, this search result is not re-sorted and keeps the
            // repository's order.
            return _mapper.Map<List<ProdutoSubgrupoViewModel>>(_produtoSubgrupoRepository.ProcurarPorNome(nome));
        }

        public ProdutoSubgrupoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ProdutoSubgrupoViewModel>(_produtoSubgrupoRepository.RecuperarPorId(id));
        }

        public List<ProdutoSubgrupoViewModel> RecuperarPorProdutoGrupoId(Guid produtoGrupoId)
        {
            // The sort runs on the mapped view models, so it relies on NomeSubgrupo being filled
            // by the mapping. OrderBy is stable, so entries with equal names keep the repository's
            // order. For example, subgroups named "Pães" and "Bolos" come back as Bolos, then
            // Pães.
            return _mapper.Map<List<ProdutoSubgrupoViewModel>>(_produtoSubgrupoRepository.RecuperarPorProdutoGrupoId(produtoGrupoId)).OrderBy(x => x.NomeSubgrupo).ToList();
        }
    }

}
