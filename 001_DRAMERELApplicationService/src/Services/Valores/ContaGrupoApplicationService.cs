/*
 * Handles account groups: writes map the view model to a command, or build one from an id, and
 * send it on the bus. Reads return repository results, mapping them only for RecuperarPorID.
 */
using System;
using System.Collections.Generic;

using AutoMapper;

using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.ApplicationService.Services.Valores
{
    public class ContaGrupoApplicationService : IContaGrupoApplicationService
    {
        private IContaGrupoRepository _repository;
        private IMapper _mapper;
        private IBus _bus;

        public ContaGrupoApplicationService(IContaGrupoRepository repository, IMapper mapper, IBus bus)
        {
            this._repository = repository;
            this._mapper = mapper;
            this._bus = bus;
        }

        public void Inserir(ContaGrupoViewModel contaGrupo)
        {
            _bus.SendCommand(_mapper.Map<InserirContaGrupoCommand>(contaGrupo));
        }

        public void Atualizar(ContaGrupoViewModel contaGrupo)
        {
            _bus.SendCommand(_mapper.Map<AtualizarContaGrupoCommand>(contaGrupo));
        }

        public ContaGrupoBuscarCommand ProcurarPorId(Guid id)
        {
            // Returns the repository's search object as is, with no mapping.
            return _repository.ProcurarPorId(id);
        }

        public IEnumerable<ContaGrupoBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorNome(texto);
        }

        public ContaGrupoViewModel RecuperarPorID(Guid id)
        {
            // The repository's RecuperarPorID result is mapped to the editable view model.
            return _mapper.Map<ContaGrupoViewModel>(_repository.RecuperarPorID(id));
        }

        public void Remover(ContaGrupoViewModel contaGrupo)
        {
            // Delegates to the Guid overload, so deletion uses only the view model's Id.
            Remover(contaGrupo.Id);
        }

        public void Remover(Guid id)
        {
            _bus.SendCommand(new EliminarContaGrupoCommand(id));
        }
    }
}
