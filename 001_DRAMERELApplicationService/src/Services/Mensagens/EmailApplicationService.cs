using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Mensagens;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Mensagens;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Core.ValueObjects;

namespace DRAMEREL.ApplicationService.Services.Mensagens
{
    /// <summary>
    /// Sends e-mail through the company's own SMTP server (Empresa.ServidorEmail) and reads or
    /// updates those settings; the update is a bus command for the company handler.
    /// </summary>
    public class EmailApplicationService : BaseApplicationService, IEmailApplicationService
    {
        private IEmpresaRepository _empresaRepository;
        private IMapper _mapper;
        private IBus _bus;

        public EmailApplicationService(IEmpresaRepository empresaRepository, IMapper mapper, IBus bus)
        {
            _empresaRepository = empresaRepository;
            _mapper = mapper;
            _bus = bus;
        }

        /// <summary>
        /// A company with no SMTP server set gets a notification; errors of the server itself
        /// (refused login, unknown host) reach the caller as MyEmail throws them.
        /// </summary>
        public void Enviar(byte empresaId, EmailViewModel email)
        {
            var servidorEmail = _empresaRepository.RecuperarPorId(empresaId).ServidorEmail;
            if (string.IsNullOrWhiteSpace(servidorEmail?.ServidorSmtp))
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Servidor de e-mail (SMTP) da empresa não configurado!"));
                return;
            }

            using (var myEmail = new MyEmail(servidorEmail))
            {
                myEmail.Enviar(email);
            }
        }

        public ServidorEmailViewModel ObterConfiguracaoSmtp(byte empresaId)
        {
            return _mapper.Map<ServidorEmailViewModel>(_empresaRepository.RecuperarPorId(empresaId).ServidorEmail);
        }

        public void AtualizarConfiguracaoSmtp(byte id, ServidorEmailViewModel config)
        {
            _bus.SendCommand(new AtualizarServidorEmailCommand(id, _mapper.Map<ConfiguracaoServidorEmail>(config)));
        }
    }
}
