using AutoMapper;
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.Interfaces.ConsultaSpc;
using DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Spc.Commands.SpcConsultaCommands;
using DRAMEREL.Domain.Spc.Repositories;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;

namespace DRAMEREL.ApplicationService.Services.ConsultaSpc
{
    /// <summary>
    /// Credit check of a CPF or CNPJ for the logged-in company: a stored consultation younger than
    /// the company's validity period answers; else the SPC service is asked with the company's
    /// credentials and its reply is stored (one row a document) and returned.
    /// </summary>
    public class SpcApplicationService : BaseApplicationService, ISpcApplicationService
    {
        private ISpcConsultaRepository _spcConsultaRepository;
        private IEmpresaRepository _empresaRepository;
        private IMapper _mapper;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public SpcApplicationService(ISpcConsultaRepository spcConsultaRepository, IEmpresaRepository empresaRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _spcConsultaRepository = spcConsultaRepository;
            _empresaRepository = empresaRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// An invalid document, or a reply the service refused (STATUS-RESPOSTA other than 0), gives
        /// a notification and null; a refused reply is not stored.
        /// </summary>
        public SpcConsultaViewModel Consulta(string cpfCnpj)
        {
            var cpfCnpjConsulta = new CPFCNPJ(cpfCnpj);
            var documento = cpfCnpjConsulta.Documento;
            // An empty document is valid for a register (it is optional there), not for a consultation.
            if (documento == "" || !cpfCnpjConsulta.DocumentoValido)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "CPF/CNPJ inválido para a consulta ao SPC!"));
                return null;
            }

            var consulta = _spcConsultaRepository.RecuperarPorDocumento(documento);
            var empresa = _empresaRepository.RecuperarPorId(LoginCache.Empresa.Id);
            if (consulta != null && consulta.DataConsulta.AddMonths(empresa.SpcPrazoValidadeConsultaMeses) > DateTime.Now)
                return _mapper.Map<SpcConsultaViewModel>(consulta);

            var retorno = ConsultarServico(empresa, documento);
            var resposta = System.Text.Json.JsonSerializer.Deserialize<SpcConsultaRetornoViewModel>(retorno).RepostaRetorno;
            if (resposta == null || resposta.Status != 0)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", resposta?.Mensagem ?? "O SPC não respondeu à consulta!"));
                return null;
            }

            if (consulta == null)
                _bus.SendCommand(new InserirSpcConsultaCommand(documento, retorno));
            else
                _bus.SendCommand(new AtualizarSpcConsultaCommand(documento, retorno));

            if (_notifications.HasNotifications())
                return null;

            return _mapper.Map<SpcConsultaViewModel>(_spcConsultaRepository.RecuperarPorDocumento(documento));
        }

        /// <summary>
        /// POSTs the envelope (VERSAO, SOLICITACAO) as JSON to EnderecosExternos.Spc + "consulta" and
        /// gives the reply's text; an HTTP error reaches the caller.
        /// </summary>
        private string ConsultarServico(Empresa empresa, string documento)
        {
            var envelope = new SpcConsultaNoPrincipalViewModel
            {
                Versao = "1",
                Solicitacao = new SpcConsultaSolicitacaoViewModel
                {
                    Documento = documento,
                    // A CPF (11 digits) and a CNPJ (14) each have their own consultation.
                    CodigoConsulta = documento.Length == 11 ? empresa.SpcCodigoConsultaFisica : empresa.SpcCodigoConsultaJuridica,
                    Regional = empresa.SpcRegional,
                    CodigoEmpresa = empresa.SpcCodigoEmpresa,
                    Senha = empresa.SpcSenha,
                    Solicitante = empresa.SpcSolicitante
                }
            };

            using (var client = new HttpClient())
            using (var response = client.PostAsync(EnderecosExternos.Spc + "consulta", new StringContent(JsonConvert.SerializeObject(envelope), Encoding.UTF8, "application/json")).Result)
            {
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
