/*
 * Serves ANP records in two directions. Changes are converted by AutoMapper into commands and
 * dispatched through the bus. Lookups read the repository and map the results to view models. No
 * method here writes to the repository directly, so persistence happens wherever the bus routes
 * each command.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.AnpCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class AnpApplicationService : IAnpApplicationService
    {
        private IAnpRepository _anpRepository;
        private IMapper _mapper;
        private IBus _bus;

        public AnpApplicationService(IAnpRepository anpRepository, IMapper mapper, IBus bus)
        {
            _anpRepository = anpRepository;
            _mapper = mapper;
            _bus = bus;
        }

        public void Atualizar(AnpViewModel anp)
        {
            // The whole view model is mapped to an update command, and which fields are copied
            // depends on the mapper configuration.
            _bus.SendCommand(_mapper.Map<AtualizarAnpCommand>(anp));
        }

        public void Eliminar(string codigoAnp)
        {
            _bus.SendCommand(new EliminarAnpCommand(codigoAnp));
        }

        public void Inserir(AnpViewModel anp)
        {
            _bus.SendCommand(_mapper.Map<InserirAnpCommand>(anp));
        }

        public AnpViewModel ProcurarPorCodigoAnp(string codigoAnp)
        {
            return _mapper.Map<AnpViewModel>(_anpRepository.RecuperarPorCodigoAnp(codigoAnp));
        }

        public IEnumerable<AnpViewModel> ProcurarPorTexto(string texto)
        {
            // Text that passes the numeric check is treated as an ANP code, so "123" gives a
            // one-element array from the exact code lookup. Text such as "diesel" goes to the
            // description search instead and may return many rows.
            if (Strings.IsNumeric(texto, false))
                return new AnpViewModel[] { _mapper.Map<AnpViewModel>(_anpRepository.RecuperarPorCodigoAnp(texto)) };

            return _mapper.Map<List<AnpViewModel>>(_anpRepository.ProcurarPorDescricao(texto));
        }

        public AnpViewModel RecuperarPorCodigoAnp(string codigoAnp)
        {
            return _mapper.Map<AnpViewModel>(_anpRepository.RecuperarPorCodigoAnp(codigoAnp));
        }
    }
}
