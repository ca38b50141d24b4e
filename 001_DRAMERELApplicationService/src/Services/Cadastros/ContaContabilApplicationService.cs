/*
 * Manages ledger accounts. Writes are mapped to commands and dispatched over the bus, while reads
 * come from the repository. There are two read styles: ProcurarPorId and ProcurarPorTexto return
 * the repository's ContaContabilBuscarCommand search rows unmapped, and RecuperarPorID maps the
 * full record to a ContaContabilViewModel.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ContaContabilApplicationService : IContaContabilApplicationService
    {
        private IContaContabilRepository _contaContabilRepository;
        private IMapper _mapper;
        private IBus _bus;

        public ContaContabilApplicationService(IContaContabilRepository contaContabilRepository, IMapper mapper, IBus bus)
        {
            _contaContabilRepository = contaContabilRepository;
            _mapper = mapper;
            _bus = bus;
        }

        public void Atualizar(ContaContabilViewModel conta)
        {
            _bus.SendCommand(_mapper.Map<AtualizarContaContabilCommand>(conta));
        }

        public void Eliminar(Guid id)
        {
            // Deletion needs only the id, so no mapping happens.
            _bus.SendCommand(new EliminarContaContabilCommand(id));
        }

        public void Inserir(ContaContabilViewModel conta)
        {
            _bus.SendCommand(_mapper.Map<InserirContaContabilCommand>(conta));
        }

        public ContaContabilBuscarCommand ProcurarPorId(Guid id)
        {
            // Returns the search projection for an id, not the view model that RecuperarPorID
            // gives.
            return _contaContabilRepository.ProcurarPorId(id);
        }

        public IEnumerable<ContaContabilBuscarCommand> ProcurarPorTexto(string texto)
        {
            // The text goes to the repository unchanged, with no numeric or prefix routing.
            return _contaContabilRepository.ProcurarPorTexto(texto);
        }

        public ContaContabilViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<ContaContabilViewModel>(_contaContabilRepository.RecuperarPorId(id));
        }
    }
}
