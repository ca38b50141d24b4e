using DRAMEREL.ApplicationService.Handlers;
using Newtonsoft.Json;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels;
using Include.Core.Helper;
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.Api {
    /// <summary>
    /// This class allows issuing and querying boletos through the Banco Inter API
    /// </summary>
    public class ApiBancoInterBoletos : HttpClientHandler {
        #region Methods publics

        #region --> Construtors
        /// <summary>
        /// This constructor
        /// </summary>
        /// <param name="numeroConta"></param>
        public ApiBancoInterBoletos(string numeroConta) {
            // The handler presents a client certificate and allows only TLS 1.2. The client below
            // is built on it, so every request from this class carries that certificate.
            var handler = new HttpClientHandler {
                ClientCertificateOptions = ClientCertificateOption.Manual,
                SslProtocols = SslProtocols.Tls12,
            };

            // The certificate file is looked up in the directory of the executing assembly. If the
            // file is missing or unreadable, the constructor throws.
            X509Certificate certificate =
                new X509Certificate(
                    Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Inter API_Certificado.cer"));

            handler.ClientCertificates.Add(certificate);

            client = new HttpClient(handler);
            client.BaseAddress = new Uri(EnderecosExternos.BancoInterBoletos);
            // Every request sends the account number as a default header, so one instance serves
            // one account.
            client.DefaultRequestHeaders.Add("x-inter-conta-corrente", numeroConta);
        }
        #endregion -->

        #region --> Funcs
        /// <summary>
        /// Method that sends a GET request to the API
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri">Uri of the API</param>
        /// <returns>Return the object deserialized from the API response </returns>
        public async Task<T> GetAsync<T>(string uri) {
            var st = "";

            // A path is joined to the base address with a slash and a query string from Consulta
            // is appended as it is, both after the base path (a relative "/..." would drop it). An
            // empty uri goes to the base address itself.
            if (uri != "" && !uri.StartsWith("/") && !uri.StartsWith("?")) {
                st = "/";
            }

            var content = await client.GetAsync(client.BaseAddress + st + uri);

            var returnString = await content.Content.ReadAsStringAsync();

            // The body is deserialized into T without checking the HTTP status, so an error reply
            // is parsed the same way.
            return JsonConvert.DeserializeObject<T>(returnString);
        }

        public async Task<T> PostAsync<T>(string uri, dynamic objeto) {
            var jsonString = new StringContent(JsonConvert.SerializeObject(objeto), Encoding.UTF8, "application/json");

            var st = "";
            if (uri != "" && !uri.StartsWith("/")) {
                st = "/";
            }

            var content = await client.PostAsync(st + uri, jsonString);

            var returnString = await content.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<T>(returnString);
        }

        public BoletoInterResponseNovoBoletoViewModel Novo(BoletoInterViewModel boleto) {
            // This blocks the caller until the request completes. Task.Run moves the async work
            // onto a pool thread. The empty uri posts to the base address.
            return Task.Run(() => PostAsync<BoletoInterResponseNovoBoletoViewModel>("", boleto))
                       .Result;
        }

        public BoletoInterRecuperadoViewModel RecuperarBoleto(string nossoNumero) {
            var result =
                Task.Run(() => GetAsync<BoletoInterRecuperadoViewModel>(nossoNumero))
                    .Result;
            return result;
        }

        public BoletoInterConsultaResponseViewModel Consulta(BoletoInterConsultaFiltroViewModel filtro) {
            // The filter's properties become the query string appended below.
            var parametro = ObjectToQueryString.GetQueryString(filtro);

            return Task.Run(() => GetAsync<BoletoInterConsultaResponseViewModel>("?" + parametro))
                       .Result;
        }

        /// <summary>
        /// This fetches the "{nossoNumero}/pdf" path under the base address.
        /// </summary>
        public BoletoInterPdfResponseViewModel DownloadPdf(string nossoNumero) {
            return Task.Run(() => GetAsync<BoletoInterPdfResponseViewModel>(nossoNumero + "/pdf"))
                       .Result;
        }
        #endregion
        #endregion
        #region Members 

        private HttpClient client;


        #endregion
    }
}
