/*
 * Saves and reads a company's file-sending settings. Saving maps the view model to a single update
 * command on the bus and returns nothing, so any failure is left to the handler. Reading takes the
 * company id as a byte and maps what the repository returns to a view model.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.Domain.Configuracao.Commands.ConfiguracaoEnvioArquivosContadorCommand;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;

namespace DRAMEREL.ApplicationService.Services.Configuracao
{
    /// <summary>
    /// The update goes to the bus, whose handler inserts the company's settings the first time and
    /// updates them afterwards; the read maps the stored settings, or null when there are none.
    /// </summary>
    public class ConfiguracaoEnvioArquivosContadorApplicationService : BaseApplicationService, IConfiguracaoEnvioArquivosContadorApplicationService
    {
        IConfiguracaoEnvioArquivosContadorRepository _configuracaoEnvioArquivosContadorRepository;
        IMapper _mapper;

        /// <summary>
        /// The bus carries the only write of this service; the repository serves only the read.
        /// </summary>
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public ConfiguracaoEnvioArquivosContadorApplicationService(IConfiguracaoEnvioArquivosContadorRepository configuracaoEnvioArquivosContadorRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _configuracaoEnvioArquivosContadorRepository = configuracaoEnvioArquivosContadorRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(ConfiguracaoEnvioArquivosContadorViewModel configuracao)
        {
            // The view model is mapped first and the resulting command is then sent; the bus sees
            // only the mapped command.
            var command = _mapper.Map<AtualizarConfiguracaoEnvioArquivosContadorCommand>(configuracao);
            _bus.SendCommand(command);
        }

        public ConfiguracaoEnvioArquivosContadorViewModel RecuperarPorEmpresaId(byte empresaId)
        {
            // The company id is a byte, so it ranges from 0 to 255. It is passed unchanged to
            // ObterConfiguracaoPorEmpresaId.
            return _mapper.Map<ConfiguracaoEnvioArquivosContadorViewModel>(_configuracaoEnvioArquivosContadorRepository.ObterConfiguracaoPorEmpresaId(empresaId));
        }
    }
}
