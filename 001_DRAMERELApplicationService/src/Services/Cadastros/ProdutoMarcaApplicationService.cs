/*
 * Handles product brands. Insert and update map the view model into commands for the bus, and
 * removal sends a delete command built from the identifier. Reads mostly hand back the
 * repository's search objects unmapped. Only RecuperarPorID maps an entity into a view model.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoMarcaApplicationService : BaseApplicationService, IProdutoMarcaApplicationService
    {
        private IProdutoMarcaRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        public ProdutoMarcaApplicationService(IMapper mapper, IBus bus, IProdutoMarcaRepository repository)
        {
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
        }
        public void Atualizar(ProdutoMarcaViewModel Marca)
        {
            var comando = _mapper.Map<AtualizarProdutoMarcaCommand>(Marca);
            _bus.SendCommand(comando);
        }

        public IEnumerable<ProdutoMarcaBuscarCommand> Buscar(string texto)
        {
            // Returns the repository's sequence as is, without ToList, so it is enumerated only
            // when and as often as the caller iterates it.
            return _repository.ProcurarPorTexto(texto);
        }

        public void Inserir(ProdutoMarcaViewModel Marca)
        {
            var comando = _mapper.Map<InserirProdutoMarcaCommand>(Marca);
            _bus.SendCommand(comando);
        }

        public ProdutoMarcaBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorId(id);
        }

        public ProdutoMarcaViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<ProdutoMarcaViewModel>(_repository.RecuperarPorId(id));
        }

        public void Remover(ProdutoMarcaViewModel Marca)
        {
            // Uses only Marca.Id and forwards to the identifier overload; a null view model throws
            // before anything is sent.
            Remover(Marca.Id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarProdutoMarcaCommand(id));
        }

        /// <summary>
        /// As an explicit interface implementation, this is reachable only through an
        /// IProdutoMarcaApplicationService reference. It makes the same repository call as Buscar,
        /// so both names give the same results.
        /// </summary>
        IEnumerable<ProdutoMarcaBuscarCommand> IProdutoMarcaApplicationService.ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorTexto(texto);
        }
    }
}
