/*
 * Manages accountants. Writes become commands dispatched through the bus, and reads come from the
 * repository. Unlike the city and ledger-account services, both search reads here map the
 * repository rows to ContadorBuscarViewModel instead of returning them as they come.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ContadorCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ContadorApplicationService : IContadorApplicationService
    {
        private IContadorRepository _contadorRepository;
        private IBus _bus;
        private IMapper _mapper;

        public ContadorApplicationService(IContadorRepository contadorRepository, IBus bus, IMapper mapper)
        {
            _contadorRepository = contadorRepository;
            _bus = bus;
            _mapper = mapper;
        }

        public void Atualizar(ContadorViewModel contador)
        {
            _bus.SendCommand(_mapper.Map<AtualizarContadorCommand>(contador));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarContadorCommand(id));
        }

        public void Inserir(ContadorViewModel contador)
        {
            _bus.SendCommand(_mapper.Map<InserirContadorCommand>(contador));
        }

        public ContadorBuscarViewModel ProcurarPorId(Guid id)
        {
            // Returns the search projection for one id, mapped to a view model. RecuperarPorId
            // below returns the full ContadorViewModel instead.
            return _mapper.Map<ContadorBuscarViewModel>(_contadorRepository.ProcurarPorId(id));
        }

        public List<ContadorBuscarViewModel> ProcurarPorTexto(string texto)
        {
            // Every row matching the text is mapped into a list, and the text is not reshaped
            // before the query.
            return _mapper.Map<List<ContadorBuscarViewModel>>(_contadorRepository.ProcurarPorTexto(texto));
        }

        public ContadorViewModel RecuperarPorId(Guid id)
        {
            // The repository result is mapped as it is to ContadorViewModel.
            var empresa = _contadorRepository.RecuperarPorId(id);
            return _mapper.Map<ContadorViewModel>(empresa);
        }
    }
}
