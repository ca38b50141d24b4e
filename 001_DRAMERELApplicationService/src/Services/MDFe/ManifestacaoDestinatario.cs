/*
 * Sends recipient manifestation events for NF-e access keys to the SEFAZ event reception service
 * and downloads the full NF-e XML through the distribution service. Failures are reported as
 * notifications on the shared bus, and callers get only a boolean or an empty string. Each of the
 * four public event methods goes through EnviarEvento, which builds and signs the event with
 * xmlEvento, wraps it in a SOAP 1.2 envelope, posts it with the certificate and unwraps the reply.
 * When DownloadXML gets only a summary back, it registers Ciência da Operação and queries again.
 * The constructor attaches handlers to the certificate object's events, so Dispose must run to
 * detach them.
 */
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.Services.Manifestacao;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using DRAMEREL.ApplicationService.Services.NFe;

namespace DRAMEREL.ApplicationService.Services.MDFe
{
    public class ManifestacaoDestinatario : IDisposable
    {
        /// <summary>
        /// Certificate wrapper shared with ManifestoDestinatarioConsulta. It supplies the TLS
        /// client certificate and signs events, and its error and warning events are relayed to the
        /// bus while this instance is subscribed.
        /// </summary>
        private CertificadoLocal _autenticacao;
        private NFeDistribuicaoDFe _distribuicaoDFe;
        /// <summary>
        /// Failures caught in this class are reported as DomainNotification events raised here;
        /// callers receive only false or an empty string.
        /// </summary>
        private IBus _bus;
    
        public ManifestacaoDestinatario(CertificadoLocal autenticacao, NFeDistribuicaoDFe distribuicaoDFe, IBus bus)
        {
            _autenticacao = autenticacao;
            _distribuicaoDFe = distribuicaoDFe;
            _bus = bus;      
            // These relay subscriptions are removed again only in Dispose, so until then the
            // certificate object holds a reference to this instance.
            _autenticacao.MensagemErro += _autenticacao_MensagemErro;
            _autenticacao.Aviso += _autenticacao_Aviso;
        }

        /// <summary>
        /// Warnings from the certificate become DomainAlert events, while its errors (below) pass
        /// through unchanged as notifications.
        /// </summary>
        void _autenticacao_Aviso(string aviso)
        {
            _bus.RaiseEvent(new DomainAlert(aviso));
        }

        void _autenticacao_MensagemErro(DomainNotification notification)
        {
            _bus.RaiseEvent(notification);
        }
        
        /// <summary>
        /// Runs the whole paged query synchronously. Executar returns only after its loop has
        /// stopped, so the returned object already holds the gathered documents, events, last NSU
        /// and status.
        /// </summary>
        public ManifestoDestinatarioConsulta Consultar(long ultimoNSU)
        {
            ManifestoDestinatarioConsulta consulta = new ManifestoDestinatarioConsulta(_distribuicaoDFe, _autenticacao, _bus);
            consulta.Executar(ultimoNSU);
            return consulta;
        }
        
        /// <summary>
        /// Builds a request carrying one event, then signs it. The infEvento Id is "ID" + event
        /// code + access key + "01"; for example, code 210210 and key K give "ID210210K01". The
        /// trailing "01" matches the fixed nSeqEvento of 1.
        /// </summary>
        private XmlDocument xmlEvento(string chaveAcesso, string codigoEvento, string descricaoEvento, string justificacao)
        {
            var XMLString = new StringBuilder();
            XMLString.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
            XMLString.Append(@"<envEvento xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""1.00"">");
            // The batch id is a literal zero followed by the 14 digits of the current local time
            // down to the second, 15 digits in all.
            XMLString.Append($"<idLote>{DateTime.Now.ToString("0yyyyMMddHHmmss")}</idLote>");
            XMLString.Append(@"<evento xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""1.00"">");
            XMLString.Append($@"<infEvento Id=""ID{codigoEvento}{chaveAcesso}01"">");
            XMLString.Append(@"<cOrgao>91</cOrgao>");
            XMLString.Append(@"<tpAmb>1</tpAmb>");
            // Only the digits of the logged-in company's document are sent, so LoginCache.Empresa
            // must be set before any event is built.
            XMLString.Append($"<CNPJ>{Strings.RetornaNumeros(LoginCache.Empresa.Pessoa.CpfCnpj.Documento)}</CNPJ>");
            XMLString.Append($"<chNFe>{chaveAcesso}</chNFe>");
            XMLString.Append($"<dhEvento>{DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzzz")}</dhEvento>");
            XMLString.Append($"<tpEvento>{codigoEvento}</tpEvento>");
            XMLString.Append(@"<nSeqEvento>1</nSeqEvento>");
            XMLString.Append(@"<verEvento>1.00</verEvento>");
            XMLString.Append(@"<detEvento versao=""1.00"">");
            XMLString.Append($"<descEvento>{Strings.ExaminaTexto(descricaoEvento)}</descEvento>");
            // The justification element is left out entirely when the text is null or empty, which
            // is the case for every event except OperacaoNaoRealizada.
            if (!String.IsNullOrEmpty(justificacao))
            {
                XMLString.Append($"<xJust>{Strings.ExaminaTexto(justificacao)}</xJust>");
            }
            XMLString.Append(@"</detEvento>");
            XMLString.Append(@"</infEvento>");
            XMLString.Append(@"</evento>");
            XMLString.Append(@"</envEvento>"); 
            XmlDocument XMLDoc = new XmlDocument();
            XMLDoc.LoadXml(XMLString.ToString());
            // Signing must come after the text is parsed and before the document is sent. The
            // document is passed by ref, and the signature targets the infEvento element that
            // carries the Id above.
            _autenticacao.AssinarXml(ref XMLDoc, "infEvento");
            return XMLDoc;
        }
        
        /// <summary>
        /// Wraps the document's root element in a SOAP 1.2 body; the XML declaration is dropped
        /// because only the root's OuterXml is copied. The nfeDadosMsg namespace ends with the part
        /// of servico before the first slash, e.g. "NFeRecepcaoEvento4/nfeRecepcaoEvento" gives
        /// ".../nfe/wsdl/NFeRecepcaoEvento4". A servico with no slash makes Substring throw.
        /// </summary>
        private string RetornaTextoSOAPEncapsulado(string servico, XmlDocument documento)
        {
            StringBuilder soap = new StringBuilder();
            soap.Append(@"<soap12:Envelope  xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap12=""http://www.w3.org/2003/05/soap-envelope"">");   
            soap.Append("<soap12:Body>");
            soap.Append($"<nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/{servico.Substring(0, servico.IndexOf("/"))}\">");
            soap.Append(documento.DocumentElement.OuterXml);
            soap.Append("</nfeDadosMsg>");
            soap.Append("</soap12:Body>");
            soap.Append("</soap12:Envelope>");
            return soap.ToString();
        }
        
        /// <summary>
        /// Same exchange as EnviaSefaz but over HttpWebRequest, so request failures surface as
        /// WebException from GetRequestStream or GetResponse.
        /// </summary>
        public string EnviaSefazOLD(string url, string servico, XmlDocument documento)
        {
            string conteudoXMLRetorno = String.Empty;
            string conteudoXML = RetornaTextoSOAPEncapsulado(servico, documento);
            var request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            // The content length is the UTF-8 byte count. This matches what the StreamWriter below
            // writes, since its default encoding is UTF-8 without a byte order mark.
            request.ContentLength = System.Text.Encoding.UTF8.GetBytes(conteudoXML).Length;
            request.ClientCertificates.Add(_autenticacao.Certificado);
            ExtHttpWebRequest.ComposeContentType(request, "application/soap+xml", System.Text.Encoding.UTF8, servico);
            request.Method = "POST";
            using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
            {
                sw.Write(conteudoXML);
            }
            using (StreamReader sr = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                conteudoXMLRetorno = sr.ReadToEnd();
            }
            return conteudoXMLRetorno;
        }
        
        /// <summary>
        /// Posts the SOAP envelope and returns the reply body whatever the HTTP status. A non-XML
        /// error page therefore fails later, when CallWebService parses it.
        /// </summary>
        public string EnviaSefaz(string url, string servico, XmlDocument documento)
        {   
            string conteudoXMLRetorno = string.Empty;
            string conteudoXML = RetornaTextoSOAPEncapsulado(servico, documento);

            // The handler presents the company certificate manually, restricts the handshake to
            // TLS 1.2 and skips certificate revocation list checks.
            System.Net.Http.HttpClient client = new System.Net.Http.HttpClient(new HttpClientHandler()
            {
                ClientCertificateOptions = ClientCertificateOption.Manual,
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12,               
                ClientCertificates = { _autenticacao.Certificado },
                CheckCertificateRevocationList = false
            });
            
            StringContent content = new StringContent(conteudoXML, Encoding.UTF8, "application/soap+xml");
            // .Result blocks the calling thread until the whole reply has been read. Request
            // failures arrive wrapped in an AggregateException, which the general handler in
            // EnviarEvento catches.
            conteudoXMLRetorno = client.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;
          
            return conteudoXMLRetorno;
        }
        /// <summary>
        /// Parses the reply. When an nfeResultMsg element exists, the document is replaced with
        /// that element's inner XML so callers read the service result directly; otherwise the full
        /// envelope is returned.
        /// </summary>
        private XmlDocument CallWebService(string url, string servico, XmlDocument documento)
        {
            XmlDocument XMLRetorno = new XmlDocument();
            XMLRetorno.LoadXml(EnviaSefaz(url, servico, documento));

            XmlNode _retorno = XMLRetorno.GetElementsByTagName("nfeResultMsg")[0];
            if (_retorno != null)
            {
                XMLRetorno.LoadXml(_retorno.InnerXml);
            }
            return XMLRetorno;
        }
        
        /// <summary>
        /// Returns true when SEFAZ accepts the event or answers with one of the status codes
        /// treated as already done. Otherwise it raises a notification and returns false; no
        /// exception leaves this method.
        /// </summary>
        private bool EnviarEvento(string chaveAcesso, string codigoEvento, string descricaoEvento, string Justificacao = "")
        {
            XmlDocument XMLRetorno = new XmlDocument();
            try
            {
                XMLRetorno = CallWebService(EnderecosExternos.RecepcaoEventoNacional, "NFeRecepcaoEvento4/nfeRecepcaoEvento", xmlEvento(chaveAcesso, codigoEvento, descricaoEvento, Justificacao));
                var nodeCampos = XMLRetorno.GetElementsByTagName("cStat", "http://www.portalfiscal.inf.br/nfe");                
                // The event counts as accepted when the reply holds exactly two cStat elements in
                // the NF-e namespace and the second one is 135.
                if (nodeCampos.Count == 2 && nodeCampos.Item(1).InnerText == "135")
                {
                    return true;
                }
                
                nodeCampos = XMLRetorno.GetElementsByTagName("cStat", "http://www.portalfiscal.inf.br/nfe");
                // With no cStat at all, Item(-1) yields null and the InnerText access throws,
                // which lands in the general handler below.
                string _codErro = nodeCampos.Item(nodeCampos.Count - 1).InnerText;
                // These values of the last cStat are also reported as success, with no
                // notification.
                if (_codErro == "573" || _codErro == "650" || _codErro == "655")
                {
                    return true;
                }

                nodeCampos = XMLRetorno.GetElementsByTagName("xMotivo", "http://www.portalfiscal.inf.br/nfe");
                string _motivoErro = "";
                // Every xMotivo in the reply is appended on its own line, so the notification
                // shows all the reasons given.
                for (int i = 0; i <= nodeCampos.Count - 1; i++)
                {
                    _motivoErro += Strings.CrLf() + nodeCampos.Item(i).InnerText;
                }

                _bus.RaiseEvent(new DomainNotification("Erro", $"Não foi possível registrar a {descricaoEvento.ToLower()}!" + _motivoErro));
                return false;
            }
            catch (WebException e)
            {
                // Connection failures, here and for SOAP faults below, get a fixed retry message;
                // the exception text goes only to the local log.
                _bus.RaiseEvent(new DomainNotification("Erro", "No momento o servidor da sefaz não está respondendo!" + Strings.CrLf() + "Tente novamente mais tarde."));
                RegistrarLog($"EVENTO => {e.Message}");
                return false;
            }
            catch (FaultException e)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "No momento o servidor da sefaz não está respondendo!" + Strings.CrLf() + "Tente novamente mais tarde."));
                RegistrarLog($"EVENTO => {e.Message}");
                return false;
            }
            catch (Exception e)
            {
                // Any other exception, including a parse error on the reply, shows its message to
                // the user.
                _bus.RaiseEvent(new DomainNotification("Erro", $"Não foi possível enviar o evento \"{descricaoEvento}\"!{Strings.CrLf()}Mensagem: {e.Message}"));
                RegistrarLog($"EVENTO => {e.Message}");
                return false;
            }
        }
        
        /// <summary>
        /// Each public event method fixes the event code and description sent by EnviarEvento. The
        /// description also appears, lowercased, in the rejection message.
        /// </summary>
        public bool ConfirmarOperacao(string chaveAcesso)
        {
            return EnviarEvento(chaveAcesso, "210200", "Confirmação da Operação");
        }
     
        public bool CienciaOperacao(string chaveAcesso)
        {
            return EnviarEvento(chaveAcesso, "210210", "Ciência da Operação");
        }
        
        public bool DesconherOperacao(string chaveAcesso)
        {
            return EnviarEvento(chaveAcesso, "210220", "Desconhecimento da Operação");
        }

        /// <summary>
        /// This is the only event that sends a justification; an empty one is left out of the XML
        /// by xmlEvento.
        /// </summary>
        public bool OperacaoNaoRealizada(string chaveAcesso, string justificacao)
        {
            return EnviarEvento(chaveAcesso, "210240", "Operacao nao Realizada", justificacao);
        }
        
        /// <summary>
        /// Returns the full NF-e XML for one access key, or an empty string after raising a
        /// notification. Only the first docZip of each reply is read. If the first reply is a
        /// summary (resNFe root), it registers Ciência da Operação, waits, and sends the same query
        /// again, accepting the result only if it is no longer a summary.
        /// </summary>
        public string DownloadXML(string chaveAcesso)
        {
            StringBuilder XMLString = new StringBuilder();
            XmlDocument XMLDoc = new XmlDocument();
            XmlDocument XMLRetorno = new XmlDocument();
            XmlDocument XMLCompra = new XmlDocument();

            // The query asks for a single document by access key (consChNFe), unlike the NSU
            // paging in ManifestoDestinatarioConsulta.
            XMLString.Append(@"<distDFeInt xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""1.01"">");
            XMLString.Append(@"<tpAmb>1</tpAmb>");
            XMLString.Append(@"<cUFAutor>" + FuncoesNfe.CodigoUf(LoginCache.Empresa.Pessoa.Cidade.UF) + "</cUFAutor>");
            XMLString.Append($"<CNPJ>{Strings.RetornaNumeros(LoginCache.Empresa.Pessoa.CpfCnpj.Documento)}</CNPJ>");
            XMLString.Append(@"<consChNFe>");
            XMLString.Append($"<chNFe>{chaveAcesso}</chNFe>");
            XMLString.Append(@"</consChNFe>");
            XMLString.Append(@"</distDFeInt>");
            XMLDoc.LoadXml(XMLString.ToString());

            try
            {
                // A WebException or FaultException from this call gets the fixed
                // unavailable-server message below; any other exception shows its own text.
                XMLRetorno = _distribuicaoDFe.Enviar(XMLDoc);
                XmlNodeList nodeCampos = XMLRetorno.GetElementsByTagName("docZip");
                string texto = "";
                if (nodeCampos.Count > 0)
                {
                    XMLCompra = new XmlDocument();
                    // The docZip content is Base64 text passed to Strings.DescompactaStringBase64,
                    // and the result is parsed as its own XML document.
                    texto = Strings.DescompactaStringBase64(nodeCampos[0].InnerText);
                    XMLCompra.LoadXml(texto);

                    if (XMLCompra.DocumentElement.Name == "resNFe")
                    {
                        // If the event fails, EnviarEvento has already raised its notification, so
                        // only the empty result is returned here.
                        if (!CienciaOperacao(chaveAcesso))
                        {
                            return "";
                        }
                        //Aguarda um pouco para realizar a próxima consulta - Exigência da SEFAZ
                        Thread.Sleep(1700);
                        // The same request document is sent again unchanged.
                        XMLRetorno = _distribuicaoDFe.Enviar(XMLDoc);
                        nodeCampos = XMLRetorno.GetElementsByTagName("docZip");
                        if (nodeCampos.Count > 0)
                        {
                            XmlDocument XMLDoc2 = new XmlDocument();
                            texto = Strings.DescompactaStringBase64(nodeCampos[0].InnerText);
                            XMLDoc2.LoadXml(texto);
                            // If the second reply is still a summary, the call reports failure
                            // instead of trying again.
                            if (XMLDoc2.DocumentElement.Name == "resNFe")
                            {
                                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível realizar o download do XML!"));
                                return "";
                            }

                            // Before returning, the full XML is stored as a third-party backup,
                            // dated today, for the logged-in company.
                            _bus.SendCommand(new InserirBackupArquivoXmlCommand(chaveAcesso, DateTime.Today, LoginCache.Empresa.Id, EEmissaoXml.Terceiros, XMLDoc2.OuterXml));

                            return XMLDoc2.OuterXml;
                        }
                        else
                        {
                            // When a reply has no docZip, its xMotivo texts from any namespace are
                            // gathered into the error message.
                            var _erros = "";
                            foreach (XmlNode node in XMLRetorno.GetElementsByTagName("xMotivo"))
                            {
                                _erros += Strings.CrLf() + node.InnerText;
                            }
                            _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível realizar o download do XML!" + Strings.CrLf() + "ERRO RETORNADO DA SEFAZ: " + _erros));
                            return "";
                        }
                    }

                    // This is reached only when the first request already returned the full XML,
                    // which is backed up and returned.
                    _bus.SendCommand(new InserirBackupArquivoXmlCommand(chaveAcesso, DateTime.Today, LoginCache.Empresa.Id, EEmissaoXml.Terceiros, XMLCompra.OuterXml));

                    return XMLCompra.OuterXml;
                }
                else
                {
                    // Same gathering as above, applied to the first reply.
                    string _erros = "";
                    foreach (XmlNode node in XMLRetorno.GetElementsByTagName("xMotivo"))
                    {
                        _erros += Strings.CrLf() + node.InnerText;
                    }
                    _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível realizar o download do XML!" + Strings.CrLf() + "ERRO RETORNADO DA SEFAZ: " + _erros));
                    return "";
                }
            }
            catch (WebException e)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "No momento o servidor da sefaz não está respondendo!" + Strings.CrLf() + "Tente novamente mais tarde."));
                // The log line holds the fixed message plus the exception text.
                RegistrarLog($"No momento o servidor da sefaz não está respondendo!{Strings.CrLf()}Tente novamente mais tarde. ({e.Message})");
                return "";
            }
            catch (FaultException e)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "No momento o servidor da sefaz não está respondendo!" + Strings.CrLf() + "Tente novamente mais tarde."));
                RegistrarLog($"No momento o servidor da sefaz não está respondendo!{Strings.CrLf()}Tente novamente mais tarde. ({e.Message})");
                return "";
            }
            catch (Exception e)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível realizar o download do XML!" + Strings.CrLf() + "Mensagem: " + e.Message));
                // Only the exception message is logged here.
                RegistrarLog(e.Message);
                return "";
            }
        }
        
        /// <summary>
        /// Appends a timestamped line to a fixed log file only when that file already exists. The
        /// file is never created, so nothing is logged on machines without it.
        /// </summary>
        private void RegistrarLog(string msg)
        {
            const string _arquivo = @"C:\TEMP\Log.txt";
            if (File.Exists(_arquivo))
            {
                using (StreamWriter _arq = new StreamWriter(_arquivo, true))
                {
                    _arq.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + msg);
                    _arq.Flush();
                    _arq.Close();
                }
            }
        }
        
        /// <summary>
        /// Detaches both relay handlers; until this runs, the certificate object keeps raising
        /// through this instance's bus.
        /// </summary>
        public void Dispose()
        {
             _autenticacao.Aviso -= _autenticacao_Aviso;
            _autenticacao.MensagemErro -= _autenticacao_MensagemErro;
        }
    }
}
