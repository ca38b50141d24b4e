/*
 * Handles cities. Inserts, updates and removals become commands sent through the bus, and reads go
 * straight to the repository. Searches return the repository's CidadeBuscarCommand rows as they
 * are, while RecuperarPorID maps the full entity to a CidadeViewModel.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class CidadeApplicationService : BaseApplicationService, ICidadeApplicationService
    {
        private ICidadeRepository _repository;
        private IBus _bus;
        private IMapper _mapper;

        public CidadeApplicationService(IMapper mapper, IBus bus, ICidadeRepository repository)
        {
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
        }

        public void Atualizar(CidadeViewModel cidadeViewModel)
        {
            _bus.SendCommand(_mapper.Map<CidadeViewModel, AtualizarCidadeCommand>(cidadeViewModel));
        }

        public IEnumerable<CidadeBuscarCommand> ProcurarPorTexto(string texto)
        {
            // The text is passed unchanged, so the matching rules belong to the repository's name
            // search.
            return _repository.ProcurarPorNome(texto);
        }

        public void Inserir(CidadeViewModel cidadeViewModel)
        {
            _bus.SendCommand(_mapper.Map<CidadeViewModel, InserirCidadeCommand>(cidadeViewModel));
        }

        public CidadeViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<Cidade, CidadeViewModel>(_repository.RecuperarPorID(id));
        }

        public void Remover(CidadeViewModel cidadeViewModel)
        {
            // Only the Id is used, so both overloads send the same EliminarCidadeCommand.
            Remover(cidadeViewModel.Id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarCidadeCommand(id));
        }

        public CidadeBuscarCommand ProcurarPorId(Guid id)
        {
            // Unlike RecuperarPorID, this returns the search projection without mapping it.
            return _repository.ProcurarPorId(id);
        }
    }
}
