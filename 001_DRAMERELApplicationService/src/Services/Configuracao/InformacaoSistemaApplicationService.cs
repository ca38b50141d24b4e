using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.Domain.Configuracao.Commands.InformacaoSistemaCommands;
using DRAMEREL.Domain.Core.Bus;

namespace DRAMEREL.ApplicationService.Services.Configuracao
{
    /// <summary>
    /// The start-up check: the handler of the command migrates the database and records the
    /// version; what it finds out of date comes back as notifications ("Banco", "VersaoExe").
    /// </summary>
    public class InformacaoSistemaApplicationService : BaseApplicationService, IInformacaoSistemaApplicationService
    {
        private IMapper _mapper;
        private IBus _bus;

        public InformacaoSistemaApplicationService(IMapper mapper, IBus bus)
        {
            _mapper = mapper;
            _bus = bus;
        }

        public void ChecarVersoes(InformacaoSistemaViewModel info)
        {
            _bus.SendCommand(_mapper.Map<AtualizarInformacaoSistemaCommand>(info));
        }
    }
}
