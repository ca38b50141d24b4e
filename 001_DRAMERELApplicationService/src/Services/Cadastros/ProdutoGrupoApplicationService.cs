/*
 * Handles product groups. Inserts, updates and removals become commands on the bus, while lookups
 * read the repository. Reads come in two kinds. RecuperarPorId maps a repository result into a
 * view model. The search methods and ProcurarPorId pass the repository's search-result objects
 * straight through without mapping.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoGrupoApplicationService : BaseApplicationService, IProdutoGrupoApplicationService
    {
        private IProdutoGrupoRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        public ProdutoGrupoApplicationService(IMapper mapper, IBus bus, IProdutoGrupoRepository repository)
        {
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
        }
        public void Atualizar(ProdutoGrupoViewModel grupo)
        {
            var comando = _mapper.Map<AtualizarProdutoGrupoCommand>(grupo);
            _bus.SendCommand(comando);
        }

        public void Inserir(ProdutoGrupoViewModel grupo)
        {
            var comando = _mapper.Map<InserirProdutoGrupoCommand>(grupo);
            _bus.SendCommand(comando);
        }

        public List<ProdutoGrupoBuscarCommand> ProcurarPorFavoritos()
        {
            // ToList enumerates the repository's sequence here, so the caller gets a filled list
            // rather than a deferred query that would run later.
            return _repository.ProcurarPorFavoritos().ToList();
        }

        public ProdutoGrupoBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorId(id);
        }

        public ProdutoGrupoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ProdutoGrupoViewModel>(_repository.RecuperarPorID(id));
        }

        public void Remover(ProdutoGrupoViewModel grupo)
        {
            // Only the Id of the view model is used and its other fields are ignored. A null view
            // model throws here, before any command is sent.
            Remover(grupo.Id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarProdutoGrupoCommand(id));
        }

        public List<ProdutoGrupoBuscarCommand> ProcurarPorTexto(string texto)
        {
            // Like ProcurarPorFavoritos, this returns the repository's search objects unmapped,
            // copied into a list.
            return _repository.ProcurarPorTexto(texto).ToList();
        }
    }




}
