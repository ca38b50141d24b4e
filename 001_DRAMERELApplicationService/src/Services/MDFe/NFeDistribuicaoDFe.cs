/*
 * Sends an XML request to the DF-e distribution SOAP endpoint over a client-certificate TLS
 * connection and returns the reply carried inside the response. Enviar and EnviarOld both wrap the
 * caller's document in the same SOAP 1.2 envelope built by RetornaTextoSOAPEncapsulado and post it
 * to EnderecosExternos.DistribuicaoDFe. Each then takes the first nfeDistDFeInteresseResult
 * element and loads its inner XML as a new document. The only state shared across calls is the
 * certificate holder passed to the constructor.
 */
using DRAMEREL.ApplicationService.Handlers;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using System.Text;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.MDFe
{
    public class NFeDistribuicaoDFe
    {
        /// <summary>
        /// Supplies the client certificate attached to every request. It is set once in the
        /// constructor and never replaced.
        /// </summary>
        readonly CertificadoLocal _autenticacao;


        public NFeDistribuicaoDFe(CertificadoLocal autenticacao)
        {
            _autenticacao = autenticacao;
        }

        /// <summary>
        /// Blocks until the HTTP exchange finishes. If the reply has no nfeDistDFeInteresseResult
        /// element, Item(0) is null and reading InnerXml throws.
        /// </summary>
        public XmlDocument Enviar(XmlDocument arquivo)
        {
            var soapEncapsulado = RetornaTextoSOAPEncapsulado(arquivo);

            // Only TLS 1.2 is offered, and the certificate is attached explicitly. The revocation
            // list is not consulted, and the callback below decides whether the server certificate
            // is accepted.
            HttpClientHandler httpClientHandler = new HttpClientHandler
            {
                SslProtocols = SslProtocols.Tls12,
                ClientCertificateOptions = ClientCertificateOption.Manual,
                ClientCertificates = { _autenticacao.Certificado },
                CheckCertificateRevocationList = false,
                ServerCertificateCustomValidationCallback =
                (httpRequestMessage, cert, cetChain, policyErrors) =>
                {
                    // The server certificate is accepted only when there are no name, chain or
                    // availability errors. Any such error aborts the connection, and PostAsync
                    // then faults.
                    return policyErrors == SslPolicyErrors.None;
                }
            };

            var client = new HttpClient(httpClientHandler);
            var resourceUri = EnderecosExternos.DistribuicaoDFe;

            var content = new StringContent(soapEncapsulado, Encoding.UTF8, "application/soap+xml");

            // The HTTP status is not inspected, so an error reply is still parsed as XML below.
            var response = client.PostAsync(resourceUri, content).Result;

            var xmlResponse = new XmlDocument();
            xmlResponse.LoadXml(response.Content.ReadAsStringAsync().Result);

            XmlDocument xml = new XmlDocument();
            // The wrapper element's children become the returned document, so its root is the
            // service's own reply element rather than the SOAP envelope.
            xml.LoadXml(xmlResponse.GetElementsByTagName("nfeDistDFeInteresseResult").Item(0).InnerXml);

            return xml;
        }

        /// <summary>
        /// Performs the same exchange through HttpWebRequest. The content type is composed by
        /// ExtHttpWebRequest together with the action name.
        /// </summary>
        public XmlDocument EnviarOld(XmlDocument arquivo)
        {
            var soapEncapsulado = RetornaTextoSOAPEncapsulado(arquivo);

            var request = (HttpWebRequest)WebRequest.Create(new Uri(EnderecosExternos.DistribuicaoDFe));
            // ContentLength counts UTF-8 bytes. StreamWriter writes UTF-8 without a byte-order
            // mark by default, so the written body matches this length.
            request.ContentLength = Encoding.UTF8.GetBytes(soapEncapsulado).Length; request.ClientCertificates.Add(_autenticacao.Certificado);
            ExtHttpWebRequest.ComposeContentType(request, "application/soap+xml", Encoding.UTF8, "nfeDistDFeInteresse");
            request.Method = "POST";
            var sw = new StreamWriter(request.GetRequestStream());
            sw.Write(soapEncapsulado);
            // Closing the writer finishes the request body, which must happen before GetResponse
            // sends the request.
            sw.Close();

            var reader = new StreamReader(request.GetResponse().GetResponseStream());

            var xml = new XmlDocument();
            xml.LoadXml(reader.ReadToEnd());
            reader.Close();

            XmlDocument retDocument = new XmlDocument();
            retDocument.LoadXml(xml.GetElementsByTagName("nfeDistDFeInteresseResult").Item(0).InnerXml);

            return retDocument;
        }


        /// <summary>
        /// Embeds only the root element's OuterXml inside nfeDadosMsg, so the caller's XML
        /// declaration is dropped. A document with no root element makes DocumentElement null, and
        /// the append then throws.
        /// </summary>
        private string RetornaTextoSOAPEncapsulado(XmlDocument documento)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version =\"1.0\" encoding = \"utf-8\" ?>");
            sb.Append("<soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">");
            sb.Append("<soap12:Body>");
            sb.Append("<nfeDistDFeInteresse xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe\">");
            sb.Append("<nfeDadosMsg>");
            sb.Append(documento.DocumentElement.OuterXml);
            sb.Append("</nfeDadosMsg>");
            sb.Append("</nfeDistDFeInteresse>");
            sb.Append("</soap12:Body>");
            sb.Append("</soap12:Envelope>");

            return sb.ToString();
        }
    }
}
