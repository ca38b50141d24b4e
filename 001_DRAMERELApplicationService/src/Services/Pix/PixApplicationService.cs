/*
 * Talks to the Pix service through ApiPixMatera on behalf of one company. Each method loads the
 * company by id, opens a client with the company's CPF/CNPJ document, token and secret, awaits a
 * single request and then disposes the client.
 */
using DRAMEREL.ApplicationService.Handlers.PixMatera;
using DRAMEREL.ApplicationService.Interfaces.Pix;
using DRAMEREL.Domain.Cadastros.Repositories;
using System;
using System.Threading.Tasks;

namespace DRAMEREL.ApplicationService.Services.Pix
{
    public class PixApplicationService : IPixApplicationService
    {
        private IEmpresaRepository _empresaRepository;

        public PixApplicationService(IEmpresaRepository empresaRepository)
        {
            _empresaRepository = empresaRepository;
        }

        /// <summary>
        /// The await sits inside the using block, so the client is disposed only after the status
        /// reply arrives.
        /// </summary>
        public async Task<QrStatusResponseViewModel> Status(byte empresaId, Guid id)
        {
            var empresa = _empresaRepository.RecuperarPorId(empresaId);

            using (var api = new ApiPixMatera(empresa.Pessoa.CpfCnpj.Documento, empresa.MateraToken, empresa.MateraSecret, true))
            {
                return await api.QrStatus(id);
            }
        }

        public async Task<PixTransacaoResponseViewModel> Transacao(byte empresaId, decimal valor, string mensagem)
        {
            var empresa = _empresaRepository.RecuperarPorId(empresaId);

            using (var api = new ApiPixMatera(empresa.Pessoa.CpfCnpj.Documento, empresa.MateraToken, empresa.MateraSecret, true))
            {
                // Requests a dynamic QR code for valor and mensagem.
                return await api.QrCodeDinamico(new PixTransacaoViewModel(valor, 5, mensagem, true));
            }
        }
    }
}
