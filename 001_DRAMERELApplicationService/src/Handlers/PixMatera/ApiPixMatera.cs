using DRAMEREL.ApplicationService.Handlers;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DRAMEREL.ApplicationService.Handlers.PixMatera
{
    /// <summary>
    /// HTTP client of the Matera Pix API for one company: creates dynamic QR code charges and reads
    /// their status. Every request carries the company's access token and CNPJ, and a
    /// Transaction-Hash header, the HMAC-SHA256 (hex) of what it sends (the JSON body, or the
    /// charge id) keyed with the company's secret. One instance holds one HttpClient; dispose it
    /// after the call.
    /// </summary>
    public class ApiPixMatera : IDisposable
    {
        private readonly HttpClient _client;
        private readonly string _secret;
        private readonly bool _validarRetorno;

        /// <summary>
        /// validarRetorno: when true, a reply other than 2xx throws HttpRequestException; when
        /// false, it gives null.
        /// </summary>
        public ApiPixMatera(string documento, string token, string secret, bool validarRetorno)
        {
            _secret = secret;
            _validarRetorno = validarRetorno;

            _client = new HttpClient { BaseAddress = new Uri(EnderecosExternos.PixMatera) };
            _client.DefaultRequestHeaders.Add("Api-Access-Key", token);
            _client.DefaultRequestHeaders.Add("Tax-Identifier", documento);
        }

        public async Task<PixTransacaoResponseViewModel> QrCodeDinamico(PixTransacaoViewModel transacao)
        {
            var corpo = JsonConvert.SerializeObject(transacao);
            using (var request = new HttpRequestMessage(HttpMethod.Post, "v1/qrcodes"))
            {
                request.Content = new StringContent(corpo, Encoding.UTF8, "application/json");
                request.Headers.Add("Transaction-Hash", Assinar(corpo));
                return await Enviar<PixTransacaoResponseViewModel>(request);
            }
        }

        public async Task<QrStatusResponseViewModel> QrStatus(Guid id)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, $"v1/qrcodes/{id}"))
            {
                request.Headers.Add("Transaction-Hash", Assinar(id.ToString()));
                return await Enviar<QrStatusResponseViewModel>(request);
            }
        }

        private async Task<T> Enviar<T>(HttpRequestMessage request) where T : class
        {
            using (var response = await _client.SendAsync(request))
            {
                if (!response.IsSuccessStatusCode)
                {
                    if (_validarRetorno)
                        response.EnsureSuccessStatusCode();
                    return null;
                }

                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }

        private string Assinar(string conteudo)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(_secret ?? "")))
            {
                return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(conteudo))).ToLowerInvariant();
            }
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
