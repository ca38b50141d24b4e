/*
 * Pages through the NF-e distribution service by NSU for the logged-in company, collecting
 * document summaries, full documents and selected events into lists. Executar loops over
 * Consultar, which builds and sends one request from the current NSU, and AtribuiRetorno, which
 * parses the reply, advances NSU and decides through Continuar whether another page follows. Every
 * error stops the loop, most with a notification on the bus. After Executar returns, the lists
 * hold whatever was gathered up to that point.
 */
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.Services.Manifestacao;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Manifesto.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using DRAMEREL.ApplicationService.Services.NFe;

namespace DRAMEREL.ApplicationService.Services.MDFe
{
    public class ManifestoDestinatarioConsulta
    {
        private CertificadoLocal _autenticacao;
        private NFeDistribuicaoDFe _distribuicaoDFe;
        private IBus _bus;
        /// <summary>
        /// The last NSU acknowledged. It is sent as ultNSU on the next request and replaced by each
        /// reply's ultNSU.
        /// </summary>
        private long _nsu;
        
        /// <summary>
        /// Starts true; AtribuiRetorno and the error handlers change it, and the loop in Executar
        /// ends once it is false.
        /// </summary>
        private bool _continuar = true;
        private List<ManifestacaoDocumento> _manifestacoes = new List<ManifestacaoDocumento>();
        private List<ManifestacaoEvento> _eventos = new List<ManifestacaoEvento>();

        public ManifestoDestinatarioConsulta(NFeDistribuicaoDFe distribuicaoDFe, CertificadoLocal autenticacao, IBus bus)
        {
            _autenticacao = autenticacao;
            _distribuicaoDFe = distribuicaoDFe;
            _bus = bus;
        }
        
        public void Executar(long ultimoNSU)
        {
            // A value that differs from the current NSU, or is zero, is used as given. Only when
            // it equals a nonzero current NSU does the query start one higher; for example, NSU
            // 500 and ultimoNSU 500 give 501. On a fresh instance NSU is 0, so any ultimoNSU is
            // used unchanged.
            _nsu = ((ultimoNSU != NSU) || (ultimoNSU == 0)) ? ultimoNSU : NSU + 1;

            // Without a certificate nothing is sent and the lists stay empty.
            if (_autenticacao.Certificado == null)
                return;

            // At least one request is always made, and that request sets Continuar before the loop
            // tests it.
            do
            {
                Consultar();
                    
                // A pause of 1.3 s separates consecutive requests; none follows the last one.
                if (Continuar) 
                    Thread.Sleep(1300);
            }
            while(Continuar);
        }
        
        public EStatusManifesto Status { get; set; }
        public DateTime DataHora { get; set; }
        public bool Continuar
        {
            get { return _continuar; }
            set { _continuar = value; }
        }
        public long NSU
        {
            get { return _nsu; }
            set { _nsu = value; }
        }
        
        public List<ManifestacaoDocumento> Manifestacoes
        {
            get
            {
                return _manifestacoes;
            }
            set
            {
                _manifestacoes = value;
            }
        }
        
        public List<ManifestacaoEvento> Eventos
        {
            get
            {
                return _eventos;
            }
            set
            {
                _eventos = value;
            }
        }

        /// <summary>
        /// Sends one page request and hands the reply to AtribuiRetorno; any failure stops the
        /// loop.
        /// </summary>
        private void Consultar()
        {
            if (_autenticacao.Certificado == null)
                return;

            var XMLString = new System.Text.StringBuilder();
            XmlDocument XMLDoc = new XmlDocument();
            XmlDocument XMLRetorno = new XmlDocument();
            string ultimoComando = "";
            
            XMLString.Append(@"<distDFeInt xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""1.01"">");
            XMLString.Append(@"<tpAmb>1</tpAmb>");
            XMLString.Append(@"<cUFAutor>" + FuncoesNfe.CodigoUf(LoginCache.Empresa.Pessoa.Cidade.UF) + "</cUFAutor>");
            XMLString.Append($"<CNPJ>{Strings.RetornaNumeros(LoginCache.Empresa.Pessoa.CpfCnpj.Documento)}</CNPJ>");
            XMLString.Append(@"<distNSU>");            
            // The NSU is zero-padded to 15 digits, e.g. 123 becomes "000000000000123".
            XMLString.Append($"<ultNSU>{NSU.ToString("000000000000000")}</ultNSU>");
            XMLString.Append(@"</distNSU>");
            XMLString.Append(@"</distDFeInt>");
            XMLDoc.LoadXml(XMLString.ToString());

            try
            {
                // ultimoComando names the step in progress, so the general handler below reports
                // whether sending or reading failed. AtribuiRetorno catches its own errors, so the
                // reading text appears only if that method's handler itself throws.
                ultimoComando = "Não foi possível consultar notas junto à secretaria de fazenda!";
                XMLRetorno = _distribuicaoDFe.Enviar(XMLDoc);

                ultimoComando = "Falha na leitura do retorno da consulta!";
                AtribuiRetorno(XMLRetorno);
            }
            catch (System.Net.WebException)
            {
                // An unavailable service, here and for SOAP faults, ends the loop with a fixed
                // retry message.
                _bus.RaiseEvent(new DomainNotification("Erro", "No momento o servidor da sefaz está indisponível!" + Strings.CrLf() + "Tente novamente mais tarde."));
                Continuar = false;
            }
            catch (System.ServiceModel.FaultException)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "No momento o servidor da sefaz está indisponível!" + Strings.CrLf() + "Tente novamente mais tarde."));
                Continuar = false;
            }
            catch (Exception e)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", ultimoComando + Strings.CrLf() + "Mensagem: " + e.Message));
                Continuar = false;
            }
        }
        
        /// <summary>
        /// Parses one reply page. Continuar ends up true only when the reply is not a rejection,
        /// the status is neither the blocked-document one nor "no document found", and ultNSU is
        /// present.
        /// </summary>
        public void AtribuiRetorno(XmlDocument xmlRetorno)
        {
            try
            {
                // The first cStat in the reply is cast to the status enum.
                Status = (EStatusManifesto)int.Parse(xmlRetorno.GetElementsByTagName("cStat").Item(0).InnerText);
                XmlNodeList _nodesMsg = xmlRetorno.GetElementsByTagName("xMotivo");
                string motivo = "";

                // GetElementsByTagName does not return null here, so with no xMotivo the Item(-1)
                // lookup yields null. The read then throws, and the handler below turns that into
                // a stop.
                if (_nodesMsg != null)
                    motivo = _nodesMsg.Item(_nodesMsg.Count - 1).InnerText;

                DataHora = DateTime.Parse(xmlRetorno.GetElementsByTagName("dhResp").Item(0).InnerText);
                
                // Defaults to stop; only the non-rejection branch can set it back to true.
                Continuar = false;
                if (motivo.ToUpper().Contains("REJEI"))
                {
                    _bus.RaiseEvent(new DomainAlert(motivo));
                }
                else
                {
                    Continuar = Status != EStatusManifesto.DocumentoBloqueadoFaltaRegularizacaoFiscalDoEmitente && Status != EStatusManifesto.NenhumDocumentoLocalizado;
                }

                if (!Continuar)
                    return;

                if (xmlRetorno.GetElementsByTagName("ultNSU").Item(0) == null)
                {
                    Continuar = false;
                    return;
                }
                // NSU advances before the documents are read, so even if the loop below fails, the
                // next request starts after this page.
                NSU = long.Parse(xmlRetorno.GetElementsByTagName("ultNSU").Item(0).InnerText);
                XmlNode maxNSU = xmlRetorno.GetElementsByTagName("maxNSU").Item(0);
                // Reaching maxNSU ends paging after this page, but the page's documents are still
                // collected; for example, ultNSU 150 with maxNSU 150 stops the loop.
                if (maxNSU != null && NSU >= long.Parse(maxNSU.InnerText))
                    Continuar = false;

                // Declared outside the loop, so a docZip without an NSU attribute inherits the
                // previous value (0 for the first).
                long nsuDocumento = 0;
                string conteudo = "";
                foreach(XmlNode node in xmlRetorno.GetElementsByTagName("docZip"))
                {
                    //Nscessário buscar primeiro o NSU, caso a consulta retorne apenas os resumos.
                    foreach (XmlAttribute att in node.Attributes)
                    {
                        if (att.Name == "NSU")
                        {
                            nsuDocumento = long.Parse(att.Value);
                        }
                    }

                    conteudo = Strings.DescompactaStringBase64(node.InnerText);
                    // Content is classified by substring. Summaries and full notes become
                    // ManifestacaoDocumento, events are kept only for codes 110111 and 110110, and
                    // anything else is skipped.
                    if (conteudo.Contains("<resNFe"))
                    {
                        Manifestacoes.Add(new ManifestacaoDocumento("NFe", conteudo) { NSU = nsuDocumento });
                    }
                    else if (conteudo.Contains("<nfeProc"))
                    {
                        // The empty xml makes the constructor skip parsing; the XmlCompra setter
                        // then fills the fields from the full note.
                        Manifestacoes.Add(new ManifestacaoDocumento("NFe", "") { NSU = nsuDocumento, XmlCompra = conteudo });
                    }
                    else if (conteudo.Contains("<procEventoNFe"))
                    {
                        if (conteudo.Contains("tpEvento>110111<") || conteudo.Contains("tpEvento>110110<"))
                        {
                            Eventos.Add(new ManifestacaoEvento(conteudo) { NSU = nsuDocumento});
                        }
                    }
                }

            }
            catch (Exception)
            {
                // The raw reply is written to the user's desktop as RetornoManifesto.xml,
                // replacing any earlier copy. Paging then stops, keeping whatever was already
                // added to the lists.
                xmlRetorno.Save(System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\RetornoManifesto.xml");
                Continuar = false;
            }
        }
    }
}
