/*
 * Emitir gets the service addresses, numbers an unnumbered note and builds it in
 * MontarNotaAssinada. That step writes the XML, signs it and adds the QR code of an NFC-e. The
 * note then goes to EnviarSefaz, with ConsultarRecibo on receipt 103, and ends in RetornaDanfe.
 * MontarXml writes the XML by hand through the Tag helpers; these also collect each item's rounded
 * values into a totals dictionary that the total group reads back. Cancellation, correction
 * letter, voiding and the taxpayer lookup share EnviarEvento or EnviarSefaz and the NotificarFalha
 * error path. Company data, environment and addresses all come from LoginCache.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.NFe
{
    /// <summary>
    /// NF-e (55) and NFC-e (65) engine, layout 4.00: builds the note from the view model, signs it
    /// with the company's certificate and talks to the SEFAZ web services whose addresses are in
    /// LoginCache.UrlNFe / UrlNFCe (the FiscalUrl table). Failures are reported through
    /// MensagemErro and the call returns null; nothing is thrown to the caller. The constructor
    /// subscribes to the shared certificate's events and Dispose removes them.
    /// </summary>
    public class ManipulacaoNFe : IDisposable
    {
        public delegate void AvisoDelegate(string aviso);
        /// <summary>
        /// conteudoLote carries the XML being sent, so a handler can keep it with the error. It is
        /// null for failures raised before any message existed: certificate errors, missing
        /// addresses and missing numbering.
        /// </summary>
        public delegate void MensagemErroDelegate(string mensagem, Exception ex, string conteudoLote);
        /// <summary>
        /// The handler fills notaNumeroSerie through ref. Leaving it null makes Numerar report an
        /// error and stop the emission.
        /// </summary>
        public delegate void SolicitarNumeracaoNotaDelegate(string modelo, ref NotaNumeroSerie notaNumeroSerie);
        public event MensagemErroDelegate? MensagemErro;
        public event AvisoDelegate? Aviso;
        /// <summary>
        /// Asked for the last authorized number and series of the model; the next one is used.
        /// </summary>
        public event SolicitarNumeracaoNotaDelegate? SolicitarNumeroacaoNota;

        /// <summary>
        /// Every element read from replies is looked up in this namespace, so an element in any
        /// other namespace reads as absent.
        /// </summary>
        private const string NamespaceNFe = "http://www.portalfiscal.inf.br/nfe";
        /// <summary>
        /// DigestValue belongs to the signature namespace, not the NF-e one, so both reads of it
        /// use this constant.
        /// </summary>
        private const string NamespaceAssinatura = "http://www.w3.org/2000/09/xmldsig#";
        /// <summary>
        /// Used for the recipient name of every NF-e issued in homologation and for the description
        /// of the first NFC-e item there.
        /// </summary>
        private const string TextoHomologacao = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
        /// <summary>
        /// Written as xJust whenever tpEmis is not normal, together with dhCont.
        /// </summary>
        private const string JustificativaContingencia = "SEM COMUNICACAO COM A SEFAZ NO MOMENTO DA EMISSAO";
        /// <summary>
        /// Sent as xCondUso in every correction letter; it goes through Tag, so ExaminaTexto cleans
        /// it like any other value.
        /// </summary>
        private const string CondicaoUsoCartaCorrecao = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
        /// <summary>
        /// The codes that SerializarIcms treats as CSOSN. A code not listed here is treated as a
        /// CST even for a Simples company.
        /// </summary>
        private static readonly string[] _csosn = { "101", "102", "103", "201", "202", "203", "300", "400", "500", "900" };

        private IMapper _mapper;
        /// <summary>
        /// Shared with other users of the certificate. It signs every outgoing message and supplies
        /// the client certificate for EnviarSefaz.
        /// </summary>
        private CertificadoLocal _certificado;

        public ManipulacaoNFe(IMapper mapper, CertificadoLocal certificado)
        {
            _mapper = mapper;
            _certificado = certificado;
            // Subscribing here means every instance must be disposed; until then the certificate
            // holds a reference to it and keeps calling its handlers.
            _certificado.MensagemErro += _certificado_MensagemErro;
            _certificado.Aviso += _certificado_Aviso;
        }

        private void _certificado_MensagemErro(DomainNotification notification)
        {
            // Certificate errors carry neither an exception nor content, so both are passed as
            // null.
            MensagemErro?.Invoke(notification.Value, null, null);
        }

        private void _certificado_Aviso(string aviso)
        {
            Aviso?.Invoke(aviso);
        }

        /// <summary>
        /// tpAmb of every message: the environment configured for the company.
        /// </summary>
        private static string Ambiente => ((int)LoginCache.Empresa.AmbienteNFe).ToString();

        #region Emissão

        /// <summary>
        /// Numbers a new note (NumeroNota 0) with the next number after the last authorized one,
        /// signs and transmits it, and returns the DANFE with key, protocol and the nfeProc XML.
        /// A note already numbered keeps its number, series, code and date, so a note issued in
        /// contingency is sent again with the same key. An NFC-e that cannot reach the SEFAZ is
        /// issued in off-line contingency (tpEmis 9) and returned without protocol. Returns null
        /// when the note was not authorized.
        /// </summary>
        public DanfeViewModel Emitir(FiscalViewModel nota)
        {
            var url = UrlServicos(nota.Modelo);
            // UrlServicos has already raised the error, so the method only stops here.
            if (url == null)
            {
                return null;
            }

            nota.AdicionarEventosProdutos();
            // Short-circuit: Numerar runs only when NumeroNota is 0, so a resent note keeps the
            // key it was issued with.
            if (nota.NumeroNota == 0 && !Numerar(nota))
            {
                return null;
            }

            var xmlNota = MontarNotaAssinada(nota, url);
            if (xmlNota == null)
            {
                return null;
            }

            // idLote is the current time as yyyyMMddHHmmss, a 14-digit number. indSinc is the
            // integer of the address set's FormaEnvio, so one path serves both synchronous and
            // asynchronous services. The signed NFe is embedded as its outer XML.
            var lote = $"<enviNFe versao=\"4.00\" xmlns=\"{NamespaceNFe}\"><idLote>{DateTime.Now.ToString("yyyyMMddHHmmss")}</idLote><indSinc>{(int)url.FormaEnvio}</indSinc>{xmlNota.DocumentElement.OuterXml}</enviNFe>";
            // Stays null until a receipt arrives. The contingency catch runs only while it is
            // null: once the SEFAZ holds the lot, reissuing with another tpEmis would give the
            // same number a different key.
            string recibo = null;
            try
            {
                var retorno = EnviarSefaz(url.UrlNfeAutorizacao, "NFeAutorizacao4", "nfeAutorizacaoLote", lote);
                // 103: the lot was received for asynchronous processing; the result is asked
                // for with the receipt number.
                if (Valor(retorno, "cStat") == "103")
                {
                    recibo = Valor(retorno, "nRec");
                    // tMed is the SEFAZ's average processing time in seconds; a missing or
                    // non-numeric value becomes 1.
                    retorno = ConsultarRecibo(url, recibo, int.TryParse(Valor(retorno, "tMed"), out var tempoMedio) ? tempoMedio : 1);
                }

                // In the synchronous case protNFe is in the first reply; after ConsultarRecibo it
                // is in the receipt reply. Without one, the status is read from the reply itself,
                // which then carries the rejection of the whole lot.
                var protocolo = retorno.GetElementsByTagName("protNFe", NamespaceNFe).Item(0) as XmlElement;
                XmlNode situacao = protocolo ?? (XmlNode)retorno;
                var codigoStatus = Valor(situacao, "cStat");
                // 100: authorized; 150: authorized out of time.
                if (codigoStatus != "100" && codigoStatus != "150")
                {
                    MensagemErro?.Invoke("A nota fiscal não foi autorizada!" + Strings.CrLf() + codigoStatus + " - " + Valor(situacao, "xMotivo"), null, lote);
                    return null;
                }

                // recibo is null for a synchronous authorization, so the DANFE then has no
                // LoteProtocolo.
                return RetornaDanfe(nota, xmlNota, protocolo, recibo);
            }
            catch (Exception ex) when (FalhaComunicacao(ex) && recibo == null && nota.Modelo == "65" && nota.TipoEmissao == EFiscalTipoEmissao.Normal)
            {
                // No reply to the lot: the NFC-e is issued again, same number, in off-line
                // contingency, and stays pending until it is sent again.
                nota.TipoEmissao = EFiscalTipoEmissao.TipoEmissao9_EPEC;
                // The note must be rebuilt and signed again, because the new tpEmis changes the
                // access key, adds dhCont and xJust and switches the QR code to its off-line form.
                xmlNota = MontarNotaAssinada(nota, url);
                if (xmlNota == null)
                {
                    return null;
                }
                Aviso?.Invoke("Não foi possível comunicar com a SEFAZ!" + Strings.CrLf() + "A NFC-e foi emitida em contingência off-line e deverá ser transmitida assim que a comunicação for restabelecida.");
                // No protocol and no receipt, so the DANFE carries the signed NFe alone.
                return RetornaDanfe(nota, xmlNota, null, null);
            }
            catch (Exception ex)
            {
                // This catch also gets communication failures after a receipt and on an NF-e. The
                // note is then reported and left unauthorized.
                NotificarFalha(ex, "transmitir a nota fiscal", lote);
                return null;
            }
        }

        private bool Numerar(FiscalViewModel nota)
        {
            NotaNumeroSerie notaNumeroSerie = null;
            // The handler gives the last number and series used for the model; Incrementar moves
            // it on before the values are copied to the note.
            SolicitarNumeroacaoNota?.Invoke(nota.Modelo, ref notaNumeroSerie);
            if (notaNumeroSerie == null)
            {
                MensagemErro?.Invoke("Não foi possível obter a numeração da nota fiscal!", null, null);
                return false;
            }

            notaNumeroSerie.Incrementar();
            nota.NumeroNota = notaNumeroSerie.Numero;
            nota.Serie = notaNumeroSerie.Serie;
            // cNF: 8 random digits, which the layout forbids to equal the note number.
            do
            {
                // Random.Shared.Next has an exclusive upper bound, giving 10000000 to 99999999.
                // That is always eight digits, so the "00000000" format in MontarXml never pads.
                nota.CodigoChave = Random.Shared.Next(10000000, 100000000);
            } while (nota.CodigoChave == nota.NumeroNota);
            return true;
        }

        private XmlDocument ConsultarRecibo(FiscalUrl url, string recibo, int tempoMedio)
        {
            // The receipt query carries only the environment and the receipt number; the same text
            // is reused on every try.
            var consulta = $"<consReciNFe versao=\"4.00\" xmlns=\"{NamespaceNFe}\"><tpAmb>{Ambiente}</tpAmb><nRec>{recibo}</nRec></consReciNFe>";
            XmlDocument retorno = null;
            // 105: lot still being processed. After the last try its status is what the caller
            // reports.
            for (int tentativa = 0; tentativa < 10; tentativa++)
            {
                // The wait is tMed held between 1 and 10 seconds, so tMed 0 waits 1 s and 25 waits
                // 10 s. Ten tries wait at most 100 s before the last reply is returned.
                Thread.Sleep(TimeSpan.FromSeconds(Math.Clamp(tempoMedio, 1, 10)));
                retorno = EnviarSefaz(url.UrlNfeRetAutorizacao, "NFeRetAutorizacao4", "nfeRetAutorizacaoLote", consulta);
                // Any status other than 105 ends the polling, whether the lot was authorized or
                // rejected; Emitir reads the outcome from protNFe.
                if (Valor(retorno, "cStat") != "105")
                {
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// The signed NFe; an NFC-e also gets its QR code block (infNFeSupl) after infNFe, outside
        /// the signed element. Null when the certificate could not sign.
        /// </summary>
        private XmlDocument MontarNotaAssinada(FiscalViewModel nota, FiscalUrl url)
        {
            // The key is built from date, model, number, series, cNF and tpEmis, so a change to
            // any of them needs a fresh build.
            var chave = FuncoesNfe.RetornaChaveAcesso(nota.DataNota, nota.Modelo, nota.NumeroNota, nota.Serie, nota.CodigoChave, nota.TipoEmissao);
            var xmlNota = new XmlDocument();
            xmlNota.LoadXml(MontarXml(nota, chave));
            // AssinarXml takes the document by ref and signs the element named infNFe; a false
            // result ends the build with null.
            if (!_certificado.AssinarXml(ref xmlNota, "infNFe"))
            {
                return null;
            }

            if (nota.Modelo == "65")
            {
                // Added after signing, because infNFeSupl sits outside the signed infNFe and the
                // off-line QR code needs the DigestValue the signature produced.
                AdicionarQrCode(xmlNota, nota, url, chave);
            }
            return xmlNota;
        }

        /// <summary>
        /// QR code version 2: online "chave|2|tpAmb|idCSC|hash"; off-line contingency
        /// "chave|2|tpAmb|dia|vNF|digVal|idCSC|hash", digVal being the DigestValue in hexadecimal.
        /// The hash is the SHA-1 of the parameters followed by the CSC.
        /// </summary>
        private void AdicionarQrCode(XmlDocument xmlNota, FiscalViewModel nota, FiscalUrl url, string chave)
        {
            var idCsc = LoginCache.Empresa.NFCeCscNumeroOrdem.ToString();
            string parametros;
            if (nota.TipoEmissao == EFiscalTipoEmissao.Normal)
            {
                // Online form, for example with tpAmb 2 and CSC id 1: "chave|2|2|1".
                parametros = $"{chave}|2|{Ambiente}|{idCsc}";
            }
            else
            {
                var digestValue = xmlNota.GetElementsByTagName("DigestValue", NamespaceAssinatura)[0].InnerText;
                // The day is two digits of DataNota. vNF is read back from the built XML, so it
                // matches the printed total exactly. The DigestValue text is hex-encoded from its
                // UTF-8 bytes.
                parametros = $"{chave}|2|{Ambiente}|{nota.DataNota.ToString("dd")}|{Valor(xmlNota, "vNF")}|{Convert.ToHexString(Encoding.UTF8.GetBytes(digestValue))}|{idCsc}";
            }
            // The CSC is appended only for hashing and never written to the XML.
            // Convert.ToHexString gives the 20-byte SHA-1 as 40 upper-case hex characters.
            var hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(parametros + LoginCache.Empresa.NFCeCsc)));

            var suplemento = xmlNota.CreateElement("infNFeSupl", NamespaceNFe);
            var qrCode = xmlNota.CreateElement("qrCode", NamespaceNFe);
            // Written as CDATA so the URL text stays unescaped; the hash follows the parameters
            // after one more "|".
            qrCode.AppendChild(xmlNota.CreateCDataSection($"{url.UrlQrcode}?p={parametros}|{hash}"));
            suplemento.AppendChild(qrCode);
            var urlChave = xmlNota.CreateElement("urlChave", NamespaceNFe);
            urlChave.InnerText = url.UrlDanfe;
            suplemento.AppendChild(urlChave);
            // Inserted directly after infNFe, so the block precedes anything that follows infNFe
            // inside NFe.
            xmlNota.DocumentElement.InsertAfter(suplemento, xmlNota.GetElementsByTagName("infNFe", NamespaceNFe)[0]);
        }

        /// <summary>
        /// Without protocol (contingency) the XML is the signed NFe; with it, the nfeProc (NFe
        /// plus protNFe).
        /// </summary>
        private DanfeViewModel RetornaDanfe(FiscalViewModel nota, XmlDocument xmlNota, XmlElement protocolo, string recibo)
        {
            var danfe = _mapper.Map<DanfeViewModel>(nota);
            danfe.Natureza = nota.Natureza;
            danfe.AdicionarEventosProdutos();
            // The Id attribute is "NFe" followed by the 44-digit key, so Substring(3) leaves only
            // the key.
            danfe.ChaveAcesso = ((XmlElement)xmlNota.GetElementsByTagName("infNFe", NamespaceNFe)[0]).GetAttribute("Id").Substring(3);
            danfe.DigestValue = xmlNota.GetElementsByTagName("DigestValue", NamespaceAssinatura)[0].InnerText;
            // An NF-e has no infNFeSupl, so Valor returns null for both qrCode and urlChave.
            danfe.UrlQrCode = Valor(xmlNota, "qrCode");
            danfe.UrlDanfe = Valor(xmlNota, "urlChave");

            if (protocolo == null)
            {
                danfe.Xml = xmlNota.OuterXml;
                return danfe;
            }

            danfe.Protocolo = Valor(protocolo, "nProt");
            danfe.LoteProtocolo = recibo;
            // dhRecbto carries its UTC offset; it is parsed with that offset and converted to this
            // machine's local time.
            danfe.DataAutorizacao = DateTimeOffset.Parse(Valor(protocolo, "dhRecbto"), CultureInfo.InvariantCulture).LocalDateTime;

            var nfeProc = new XmlDocument();
            nfeProc.LoadXml($"<nfeProc versao=\"4.00\" xmlns=\"{NamespaceNFe}\"/>");
            // ImportNode with a deep copy is needed because nodes cannot move between
            // XmlDocuments. The signed NFe goes first, then protNFe.
            nfeProc.DocumentElement.AppendChild(nfeProc.ImportNode(xmlNota.DocumentElement, true));
            nfeProc.DocumentElement.AppendChild(nfeProc.ImportNode(protocolo, true));
            danfe.Xml = nfeProc.OuterXml;
            return danfe;
        }

        #endregion

        #region Montagem do XML

        private string MontarXml(FiscalViewModel nota, string chave)
        {
            // Every issuer field comes from the logged-in company, not from the view model.
            var empresa = LoginCache.Empresa;
            var emitente = empresa.Pessoa;
            var nfce = nota.Modelo == "65";
            var homologacao = empresa.AmbienteNFe == EAmbienteEmissao.Homologacao;
            var finalidade = nota.Natureza?.Finalidade ?? EFiscalFinalidade.Normal;
            // Same rule as the note's own destination answer: only an NF-e leaves the state.
            var ufDestino = nota.Destinatario?.Uf;
            // For example, an NF-e to a recipient in another state gives InterestadualOutraUF and
            // UF "EX" gives Exterior. An NFC-e, or a recipient with no UF, stays MesmoEstado.
            var destino = nota.Modelo != "55" || string.IsNullOrEmpty(ufDestino) || ufDestino == emitente.Cidade.UF ? EFiscalDestinoOperacao.MesmoEstado
                : ufDestino == "EX" ? EFiscalDestinoOperacao.Exterior : EFiscalDestinoOperacao.InterestadualOutraUF;
            // Filled by Somar with the rounded values the numeric Tag returns, so the total group
            // adds exactly what the items printed.
            var totais = new Dictionary<string, decimal>();

            var sb = new StringBuilder();
            // RetornaDanfe later strips the "NFe" prefix of this Id to read back the key.
            sb.Append($"<NFe xmlns=\"{NamespaceNFe}\"><infNFe versao=\"4.00\" Id=\"NFe{chave}\">");

            sb.Append("<ide>");
            // cUF and cDV are cut from the key: its first two characters, and the character at
            // index 43, the last of 44.
            Tag(sb, "cUF", chave.Substring(0, 2));
            // Padded to eight digits to match the cNF inside the key.
            Tag(sb, "cNF", nota.CodigoChave.ToString("00000000"));
            Tag(sb, "natOp", nota.Natureza?.Natureza);
            Tag(sb, "mod", nota.Modelo);
            Tag(sb, "serie", nota.Serie.ToString());
            Tag(sb, "nNF", nota.NumeroNota.ToString());
            Tag(sb, "dhEmi", DataXml(nota.DataNota));
            // dhSaiEnt goes out only on an NF-e with an exit date; an NFC-e never carries it.
            if (!nfce && nota.DataSaida.HasValue)
            {
                Tag(sb, "dhSaiEnt", DataXml(nota.DataSaida.Value));
            }
            Tag(sb, "tpNF", ((int)nota.Operacao).ToString());
            Tag(sb, "idDest", ((int)destino).ToString());
            Tag(sb, "cMunFG", emitente.Cidade.CodigoIbge);
            Tag(sb, "tpImp", nfce ? "4" : "1");
            Tag(sb, "tpEmis", ((int)nota.TipoEmissao).ToString());
            Tag(sb, "cDV", chave.Substring(43));
            Tag(sb, "tpAmb", Ambiente);
            Tag(sb, "finNFe", ((int)finalidade).ToString());
            Tag(sb, "indFinal", ((int)nota.Consumidor).ToString());
            Tag(sb, "indPres", ((int)nota.PresencaConsumidor).ToString());
            // Sales not made in person state whether an intermediary platform took part: none.
            if (nota.PresencaConsumidor is EFiscalPresencaConsumidor.Internet or EFiscalPresencaConsumidor.Teleatendimento
                or EFiscalPresencaConsumidor.EntregaDomicilio or EFiscalPresencaConsumidor.Outros)
            {
                Tag(sb, "indIntermed", "0");
            }
            Tag(sb, "procEmi", "0");
            Tag(sb, "verProc", typeof(ManipulacaoNFe).Assembly.GetName().Version.ToString());
            if (nota.TipoEmissao != EFiscalTipoEmissao.Normal)
            {
                // The contingency entry time is the note's own date, so dhCont equals dhEmi.
                Tag(sb, "dhCont", DataXml(nota.DataNota));
                Tag(sb, "xJust", JustificativaContingencia);
            }
            // Each referenced key is reduced to its digits; a null list writes no NFref.
            foreach (var referencia in nota.ReferenciaNFe ?? new List<string>())
            {
                sb.Append("<NFref>");
                Tag(sb, "refNFe", referencia.RetornaNumeros());
                sb.Append("</NFref>");
            }
            sb.Append("</ide>");

            sb.Append("<emit>");
            // The issuer gets CNPJ or CPF only; idEstrangeiro is never allowed for it.
            Documento(sb, emitente.CpfCnpj.Documento);
            Tag(sb, "xNome", emitente.Nome);
            Tag(sb, "xFant", emitente.Apelido);
            sb.Append("<enderEmit>");
            Tag(sb, "xLgr", emitente.Logradouro);
            Tag(sb, "nro", emitente.Numero);
            Tag(sb, "xCpl", emitente.Complemento);
            Tag(sb, "xBairro", emitente.Bairro);
            Tag(sb, "cMun", emitente.Cidade.CodigoIbge);
            Tag(sb, "xMun", emitente.Cidade.NomeCidade);
            Tag(sb, "UF", emitente.Cidade.UF);
            Tag(sb, "CEP", emitente.Cep.RetornaNumeros());
            Tag(sb, "cPais", "1058");
            Tag(sb, "xPais", "BRASIL");
            Tag(sb, "fone", emitente.Telefone.RetornaNumeros());
            sb.Append("</enderEmit>");
            // An IE starting with "ISENT" in any case, such as "isenta", becomes ISENTO; any other
            // IE keeps only its digits.
            Tag(sb, "IE", emitente.IE.RetornaCampo().ToUpper().StartsWith("ISENT") ? "ISENTO" : emitente.IE.RetornaNumeros());
            // IM and CNAE are written together, and only when a municipal registration exists.
            if (!string.IsNullOrEmpty(empresa.InscricaoMunicipal))
            {
                Tag(sb, "IM", empresa.InscricaoMunicipal.RetornaNumeros());
                Tag(sb, "CNAE", empresa.Cnae.RetornaNumeros());
            }
            Tag(sb, "CRT", ((int)empresa.RegimeTributario).ToString());
            sb.Append("</emit>");

            if (nfce)
            {
                // The consumer is identified by the document alone.
                var documento = nota.Cpf.RetornaNumeros();
                // An NFC-e with no CPF digits gets no dest group; with digits, it gets only the
                // document and indIEDest 9.
                if (documento != "")
                {
                    sb.Append("<dest>");
                    Documento(sb, documento);
                    Tag(sb, "indIEDest", "9");
                    sb.Append("</dest>");
                }
            }
            else if (nota.Destinatario != null)
            {
                var destinatario = nota.Destinatario;
                sb.Append("<dest>");
                // The recipient allows idEstrangeiro, so a document of neither 11 nor 14 digits is
                // written as a foreign id.
                Documento(sb, destinatario.CpfCnpj, true);
                Tag(sb, "xNome", homologacao ? TextoHomologacao : destinatario.Nome);
                sb.Append("<enderDest>");
                Tag(sb, "xLgr", destinatario.Logradouro);
                Tag(sb, "nro", destinatario.Numero);
                Tag(sb, "xCpl", destinatario.Complemento);
                Tag(sb, "xBairro", destinatario.Bairro);
                Tag(sb, "cMun", destinatario.CodigoIbge);
                Tag(sb, "xMun", destinatario.NomeCidade);
                Tag(sb, "UF", destinatario.Uf);
                Tag(sb, "CEP", destinatario.Cep.RetornaNumeros());
                Tag(sb, "cPais", destinatario.CodigoPais);
                Tag(sb, "xPais", destinatario.NomePais);
                Tag(sb, "fone", destinatario.Telefone.RetornaNumeros());
                sb.Append("</enderDest>");
                Tag(sb, "indIEDest", destinatario.IndIeDest.ToString());
                // IE goes out only when indIEDest is 1; other indicators carry no IE.
                if (destinatario.IndIeDest == 1)
                {
                    Tag(sb, "IE", destinatario.IE.RetornaNumeros());
                }
                Tag(sb, "email", destinatario.Email);
                sb.Append("</dest>");
            }

            // The delivery place is written only on an NF-e.
            if (!nfce && nota.Entrega != null)
            {
                sb.Append("<entrega>");
                Documento(sb, nota.Entrega.CpfCnpj);
                Tag(sb, "xLgr", nota.Entrega.Endereco);
                Tag(sb, "nro", nota.Entrega.Numero);
                Tag(sb, "xCpl", nota.Entrega.Complemento);
                Tag(sb, "xBairro", nota.Entrega.Bairro);
                Tag(sb, "cMun", nota.Entrega.CodigoIBGE);
                Tag(sb, "xMun", nota.Entrega.Cidade);
                Tag(sb, "UF", nota.Entrega.UF);
                sb.Append("</entrega>");
            }

            // nItem counts from 1 in the order of the Produtos list.
            int item = 0;
            foreach (var produto in nota.Produtos)
            {
                item++;
                SerializarProduto(sb, nota, produto, item, homologacao, totais);
            }

            // The totals are the sums of what the items carry, so they always agree with them.
            var totalNota = totais.GetValueOrDefault("vProd") - totais.GetValueOrDefault("vDesc") + totais.GetValueOrDefault("vST")
                + totais.GetValueOrDefault("vFrete") + totais.GetValueOrDefault("vOutro") + totais.GetValueOrDefault("vIPI");
            sb.Append("<total><ICMSTot>");
            Tag(sb, "vBC", totais.GetValueOrDefault("vBC"));
            Tag(sb, "vICMS", totais.GetValueOrDefault("vICMS"));
            // Fields that no item adds to are written as fixed zeros.
            Tag(sb, "vICMSDeson", 0);
            Tag(sb, "vFCP", totais.GetValueOrDefault("vFCP"));
            Tag(sb, "vBCST", totais.GetValueOrDefault("vBCST"));
            Tag(sb, "vST", totais.GetValueOrDefault("vST"));
            Tag(sb, "vFCPST", 0);
            Tag(sb, "vFCPSTRet", 0);
            Tag(sb, "vProd", totais.GetValueOrDefault("vProd"));
            Tag(sb, "vFrete", totais.GetValueOrDefault("vFrete"));
            Tag(sb, "vSeg", 0);
            Tag(sb, "vDesc", totais.GetValueOrDefault("vDesc"));
            Tag(sb, "vII", 0);
            Tag(sb, "vIPI", totais.GetValueOrDefault("vIPI"));
            Tag(sb, "vIPIDevol", 0);
            Tag(sb, "vPIS", totais.GetValueOrDefault("vPIS"));
            Tag(sb, "vCOFINS", totais.GetValueOrDefault("vCOFINS"));
            Tag(sb, "vOutro", totais.GetValueOrDefault("vOutro"));
            // vNF is the computed total, for example vProd 100.00 - vDesc 5.00 + vFrete 10.00 +
            // vIPI 4.50 = 109.50.
            Tag(sb, "vNF", totalNota);
            // vTotTrib is left out entirely when no item carries approximate taxes.
            if (totais.GetValueOrDefault("vTotTrib") > 0)
            {
                Tag(sb, "vTotTrib", totais["vTotTrib"]);
            }
            sb.Append("</ICMSTot></total>");

            sb.Append("<transp>");
            Tag(sb, "modFrete", ((int)nota.ModalidadeFrete).ToString());
            var transporte = nota.Transporte;
            // The carrier group needs a carrier name; the vehicle below needs a plate.
            if (!string.IsNullOrEmpty(transporte?.Transportadora?.Nome))
            {
                sb.Append("<transporta>");
                Documento(sb, transporte.Transportadora.CPF_CNPJ);
                Tag(sb, "xNome", transporte.Transportadora.Nome);
                Tag(sb, "IE", transporte.Transportadora.IE);
                Tag(sb, "xEnder", transporte.Transportadora.Endereco);
                Tag(sb, "xMun", transporte.Transportadora.Cidade);
                Tag(sb, "UF", transporte.Transportadora.UF);
                sb.Append("</transporta>");
            }
            if (!string.IsNullOrEmpty(transporte?.Veiculo?.Placa))
            {
                sb.Append("<veicTransp>");
                Tag(sb, "placa", transporte.Veiculo.Placa);
                Tag(sb, "UF", transporte.Veiculo.UF);
                sb.Append("</veicTransp>");
            }
            foreach (var volume in transporte?.Volumes ?? new List<FiscalTransportadoraVolumeViewModel>())
            {
                sb.Append("<vol>");
                Tag(sb, "qVol", volume.Quantidade.ToString());
                Tag(sb, "esp", volume.Especie);
                Tag(sb, "marca", volume.Marca);
                Tag(sb, "nVol", volume.Numeracao);
                // Both weights use three decimals, e.g. 12.3456 kg is written as 12.346.
                Tag(sb, "pesoL", volume.PesoLiquido, 3);
                Tag(sb, "pesoB", volume.PesoBruto, 3);
                foreach (var lacre in volume.Lacres ?? new List<string>())
                {
                    sb.Append("<lacres>");
                    Tag(sb, "nLacre", lacre);
                    sb.Append("</lacres>");
                }
                sb.Append("</vol>");
            }
            sb.Append("</transp>");

            sb.Append("<pag>");
            // Adjustment and return notes, and notes without payments, carry "no payment" (90).
            if (!nota.Pagamentos.Any() || finalidade == EFiscalFinalidade.Ajuste || finalidade == EFiscalFinalidade.Devolucao)
            {
                sb.Append("<detPag>");
                // ToString("00") pads the payment code to two digits, so 1 becomes "01".
                Tag(sb, "tPag", ((int)EFormaPagamentoNota.SemPagamento).ToString("00"));
                Tag(sb, "vPag", 0);
                sb.Append("</detPag>");
            }
            else
            {
                decimal totalPago = 0;
                foreach (var pagamento in nota.Pagamentos)
                {
                    sb.Append("<detPag>");
                    Tag(sb, "tPag", ((int)pagamento.FormaPagamento).ToString("00"));
                    if (pagamento.FormaPagamento == EFormaPagamentoNota.Outros)
                    {
                        Tag(sb, "xPag", "OUTROS");
                    }
                    // vPag is what was tendered; the change goes to vTroco below.
                    totalPago += Tag(sb, "vPag", Math.Max(pagamento.Valor, pagamento.Recebido));
                    if (pagamento.PagamentoCartao != null)
                    {
                        var cartao = pagamento.PagamentoCartao;
                        sb.Append("<card>");
                        Tag(sb, "tpIntegra", ((int)cartao.TipoIntegracao).ToString());
                        // The acquirer's CNPJ goes out only with exactly 14 digits; otherwise the
                        // card group omits it.
                        if (cartao.CnpjAdquirente.RetornaNumeros().Length == 14)
                        {
                            Tag(sb, "CNPJ", cartao.CnpjAdquirente.RetornaNumeros());
                        }
                        Tag(sb, "tBand", ((int)cartao.BandeiraCartao).ToString("00"));
                        // cAut takes the authorization number, or the NSU when there is none.
                        Tag(sb, "cAut", string.IsNullOrEmpty(cartao.NumeroAutorizacao) ? cartao.NSU : cartao.NumeroAutorizacao);
                        sb.Append("</card>");
                    }
                    sb.Append("</detPag>");
                }
                // Change is the tendered total minus the note total rounded to two places. For
                // example, paying 50.00 on a 42.30 note gives vTroco 7.70, while an exact payment
                // writes no vTroco.
                if (totalPago > Math.Round(totalNota, 2))
                {
                    Tag(sb, "vTroco", totalPago - Math.Round(totalNota, 2));
                }
            }
            sb.Append("</pag>");

            if (!string.IsNullOrEmpty(nota.Observacao))
            {
                sb.Append("<infAdic>");
                Tag(sb, "infCpl", nota.Observacao);
                sb.Append("</infAdic>");
            }

            sb.Append("</infNFe></NFe>");
            return sb.ToString();
        }

        private void SerializarProduto(StringBuilder sb, FiscalViewModel nota, FiscalProdutoViewModel produto, int item, bool homologacao, Dictionary<string, decimal> totais)
        {
            var codigoBarra = produto.CodigoBarra ?? "";
            // A barcode becomes the GTIN only if it has digits after its leading zeros, does not
            // start with seven zeros and passes ValidacaoCore.CodigoBarrasValido. Otherwise "SEM
            // GTIN" goes into both cEAN and cEANTrib.
            var gtin = codigoBarra.RemoveZerosEsquerda() != "" && !codigoBarra.StartsWith("0000000") && ValidacaoCore.CodigoBarrasValido(codigoBarra) ? codigoBarra : "SEM GTIN";
            // Invariant culture with two to ten decimals: 12.5 gives "12.50", while 0.123456789
            // stays as it is.
            var precoUnitario = produto.Preco.ToString("0.00########", CultureInfo.InvariantCulture);

            sb.Append($"<det nItem=\"{item}\"><prod>");
            // cProd is the SKU when the company chose SKU codes and the product has one; otherwise
            // it is the product id.
            Tag(sb, "cProd", LoginCache.Empresa.XmlNfeIdProdutoSku && !string.IsNullOrEmpty(produto.Sku) ? produto.Sku : produto.ProdutoId.ToString());
            Tag(sb, "cEAN", gtin);
            // In homologation the first item of an NFC-e must carry the fixed test description.
            Tag(sb, "xProd", nota.Modelo == "65" && homologacao && item == 1 ? TextoHomologacao : produto.Descricao);
            Tag(sb, "NCM", produto.Ncm.RetornaNumeros());
            Tag(sb, "CEST", produto.Cest.RetornaNumeros());
            Tag(sb, "CFOP", produto.Cfop.RetornaNumeros());
            Tag(sb, "uCom", produto.Unidade);
            Tag(sb, "qCom", produto.Quantidade, 4);
            Tag(sb, "vUnCom", precoUnitario);
            // Only vProd, vFrete, vDesc and vOutro from the prod group feed the totals; quantities
            // and unit prices do not.
            Somar(totais, "vProd", Tag(sb, "vProd", produto.TotalBruto));
            Tag(sb, "cEANTrib", gtin);
            Tag(sb, "uTrib", produto.Unidade);
            Tag(sb, "qTrib", produto.Quantidade, 4);
            Tag(sb, "vUnTrib", precoUnitario);
            // Freight, discount and other charges are written only when positive, so zero values
            // add nothing to the totals.
            if (produto.Frete > 0)
            {
                Somar(totais, "vFrete", Tag(sb, "vFrete", produto.Frete));
            }
            if (produto.Desconto > 0)
            {
                Somar(totais, "vDesc", Tag(sb, "vDesc", produto.Desconto));
            }
            if (produto.Outros > 0)
            {
                Somar(totais, "vOutro", Tag(sb, "vOutro", produto.Outros));
            }
            // Every item counts toward the note total, in line with the sums kept in totais.
            Tag(sb, "indTot", "1");
            // Traceability needs the lot and both dates; with any of them missing the rastro group
            // is left out.
            if (!string.IsNullOrEmpty(produto.Lote) && produto.DataFabricacao.HasValue && produto.DataValidade.HasValue)
            {
                sb.Append("<rastro>");
                Tag(sb, "nLote", produto.Lote);
                // The lot quantity uses three decimals, against four for qCom and qTrib.
                Tag(sb, "qLote", produto.Quantidade, 3);
                Tag(sb, "dFab", produto.DataFabricacao.Value.ToString("yyyy-MM-dd"));
                Tag(sb, "dVal", produto.DataValidade.Value.ToString("yyyy-MM-dd"));
                sb.Append("</rastro>");
            }
            if (!string.IsNullOrEmpty(produto.CodigoAnp))
            {
                sb.Append("<comb>");
                Tag(sb, "cProdANP", produto.CodigoAnp.RetornaNumeros());
                Tag(sb, "descANP", produto.DescricaoAnp);
                // The state of consumption is always the issuer's state.
                Tag(sb, "UFCons", LoginCache.Empresa.Pessoa.Cidade.UF);
                sb.Append("</comb>");
            }
            sb.Append("</prod>");

            sb.Append("<imposto>");
            if (produto.TotalTributos > 0)
            {
                Somar(totais, "vTotTrib", Tag(sb, "vTotTrib", produto.TotalTributos));
            }
            SerializarIcms(sb, produto, totais);
            // IPI goes only on NF-e items with an IPI value: CST 50 on an exit, 00 otherwise,
            // always with cEnq 999.
            if (nota.Modelo == "55" && produto.TotalIpi > 0)
            {
                sb.Append("<IPI>");
                Tag(sb, "cEnq", "999");
                sb.Append("<IPITrib>");
                Tag(sb, "CST", nota.Operacao == EFiscalTipoOperacao.Saida ? "50" : "00");
                Tag(sb, "vBC", produto.BaseCalculoIpi);
                Tag(sb, "pIPI", produto.AliquotaIpi, 4);
                Somar(totais, "vIPI", Tag(sb, "vIPI", produto.TotalIpi));
                sb.Append("</IPITrib></IPI>");
            }
            // One helper serves both taxes, each with its own rate and value but the same CST and
            // base.
            SerializarPisCofins(sb, "PIS", produto, produto.AliquotaPis, produto.TotalPis, totais);
            SerializarPisCofins(sb, "COFINS", produto, produto.AliquotaCofins, produto.TotalCofins, totais);
            sb.Append("</imposto>");
            sb.Append("</det>");
        }

        /// <summary>
        /// A company outside the normal regime whose item code is a CSOSN gets the Simples groups;
        /// any other code is a CST, a three-digit one ("000", "060") giving its last two digits.
        /// </summary>
        private void SerializarIcms(StringBuilder sb, FiscalProdutoViewModel produto, Dictionary<string, decimal> totais)
        {
            var codigo = produto.CstIcms.RetornaNumeros();
            // Example: a Simples company with code "102" gets ICMSSN102 with CSOSN 102. Under the
            // normal regime the same code is a CST and becomes "02", which falls to ICMS90.
            var simples = LoginCache.Empresa.RegimeTributario != ERegimeTributario.Normal && _csosn.Contains(codigo);
            if (!simples && codigo.Length == 3)
            {
                // A three-digit CST drops its first digit: "000" gives "00" and "060" gives "60".
                codigo = codigo.Substring(1);
            }

            string grupo;
            if (simples)
            {
                // 202 and 203 share ICMSSN202, while 102, 103, 300 and 400 all fall to ICMSSN102.
                grupo = codigo switch
                {
                    "101" => "ICMSSN101",
                    "201" => "ICMSSN201",
                    "202" or "203" => "ICMSSN202",
                    "500" => "ICMSSN500",
                    "900" => "ICMSSN900",
                    _ => "ICMSSN102"
                };
            }
            else
            {
                grupo = codigo switch
                {
                    "00" or "10" or "20" or "30" or "51" or "60" or "70" => "ICMS" + codigo,
                    "40" or "41" or "50" => "ICMS40",
                    _ => "ICMS90"
                };
                // Any CST outside the listed ones goes out as 90: "99" and "02" both become CST 90
                // in ICMS90.
                if (grupo == "ICMS90")
                {
                    codigo = "90";
                }
            }

            sb.Append("<ICMS><" + grupo + ">");
            Tag(sb, "orig", ((int)produto.OrigemMercadoria).ToString());
            Tag(sb, simples ? "CSOSN" : "CST", codigo);
            switch (grupo)
            {
                case "ICMS00":
                    IcmsProprio(sb, produto, false, totais);
                    // ICMS00 writes FCP without vBCFCP, unlike the Fcp helper that the other
                    // groups use.
                    if (produto.TotalFCP > 0)
                    {
                        Tag(sb, "pFCP", produto.AliquotaFCP, 4);
                        Somar(totais, "vFCP", Tag(sb, "vFCP", produto.TotalFCP));
                    }
                    break;
                case "ICMS10":
                    IcmsProprio(sb, produto, false, totais);
                    Fcp(sb, produto, totais);
                    IcmsSt(sb, produto, totais);
                    break;
                case "ICMS20":
                    IcmsProprio(sb, produto, true, totais);
                    Fcp(sb, produto, totais);
                    break;
                case "ICMS30":
                // These two groups carry only the substitution part, with no ICMS of their own.
                case "ICMSSN202":
                    IcmsSt(sb, produto, totais);
                    break;
                case "ICMS51":
                    // The deferred share is left out of the ICMS owed on the operation.
                    Tag(sb, "modBC", "3");
                    if (produto.ReducaoBaseCalculoIcms > 0)
                    {
                        Tag(sb, "pRedBC", produto.ReducaoBaseCalculoIcms, 4);
                    }
                    Somar(totais, "vBC", Tag(sb, "vBC", produto.BaseIcmsIss));
                    Tag(sb, "pICMS", produto.AliquotaIcmsIss, 4);
                    Tag(sb, "vICMSOp", produto.TotalIcmsIss);
                    Tag(sb, "pDif", produto.AliquotaIcmsDiferimento, 4);
                    Tag(sb, "vICMSDif", produto.TotalIcmsDiferimento);
                    // The total's vICMS is the operation's ICMS less the deferred share: 180.00
                    // with 60.00 deferred adds 120.00.
                    Somar(totais, "vICMS", Tag(sb, "vICMS", produto.TotalIcmsIss - produto.TotalIcmsDiferimento));
                    break;
                case "ICMS70":
                    IcmsProprio(sb, produto, true, totais);
                    Fcp(sb, produto, totais);
                    IcmsSt(sb, produto, totais);
                    break;
                case "ICMS90":
                case "ICMSSN900":
                    // The own part is written only with a base and the ST part only with an ST
                    // base, so a group may carry neither; FCP is added for ICMS90 only.
                    if (produto.BaseIcmsIss > 0)
                    {
                        IcmsProprio(sb, produto, false, totais);
                        if (grupo == "ICMS90")
                        {
                            Fcp(sb, produto, totais);
                        }
                    }
                    if (produto.BaseIcmsSt > 0)
                    {
                        IcmsSt(sb, produto, totais);
                    }
                    break;
                case "ICMSSN101":
                    // The Simples credit groups add nothing to the totals.
                    Tag(sb, "pCredSN", produto.AliquotaIcmsAproveitado, 4);
                    Tag(sb, "vCredICMSSN", produto.CreditoIcmsAproveitado);
                    break;
                case "ICMSSN201":
                    IcmsSt(sb, produto, totais);
                    Tag(sb, "pCredSN", produto.AliquotaIcmsAproveitado, 4);
                    Tag(sb, "vCredICMSSN", produto.CreditoIcmsAproveitado);
                    break;
            }
            sb.Append("</" + grupo + "></ICMS>");
        }

        /// <summary>
        /// The item's own ICMS, on the value of the operation (modBC 3).
        /// </summary>
        private static void IcmsProprio(StringBuilder sb, FiscalProdutoViewModel produto, bool reducao, Dictionary<string, decimal> totais)
        {
            Tag(sb, "modBC", "3");
            if (reducao)
            {
                // pRedBC is written only by ICMS20 and ICMS70, which pass reducao as true.
                Tag(sb, "pRedBC", produto.ReducaoBaseCalculoIcms, 4);
            }
            Somar(totais, "vBC", Tag(sb, "vBC", produto.BaseIcmsIss));
            Tag(sb, "pICMS", produto.AliquotaIcmsIss, 4);
            Somar(totais, "vICMS", Tag(sb, "vICMS", produto.TotalIcmsIss));
        }

        private static void Fcp(StringBuilder sb, FiscalProdutoViewModel produto, Dictionary<string, decimal> totais)
        {
            if (produto.TotalFCP > 0)
            {
                // The FCP base is the same value as the ICMS base.
                Tag(sb, "vBCFCP", produto.BaseIcmsIss);
                Tag(sb, "pFCP", produto.AliquotaFCP, 4);
                Somar(totais, "vFCP", Tag(sb, "vFCP", produto.TotalFCP));
            }
        }

        /// <summary>
        /// ICMS withheld by substitution, on the value added margin (modBCST 4).
        /// </summary>
        private static void IcmsSt(StringBuilder sb, FiscalProdutoViewModel produto, Dictionary<string, decimal> totais)
        {
            Tag(sb, "modBCST", "4");
            // pMVAST is left out when no margin is set.
            if (produto.IvaSt > 0)
            {
                Tag(sb, "pMVAST", produto.IvaSt, 4);
            }
            Somar(totais, "vBCST", Tag(sb, "vBCST", produto.BaseIcmsSt));
            Tag(sb, "pICMSST", produto.AliquotaIcmsSt, 4);
            // The value is written as vICMSST but summed under vST, the name the total group uses.
            Somar(totais, "vST", Tag(sb, "vICMSST", produto.TotalIcmsSt));
        }

        /// <summary>
        /// PIS or COFINS group by CST: 01-02 rate, 03 quantity, 04-09 not taxed, any other in the
        /// "Outr" group with base and rate.
        /// </summary>
        private static void SerializarPisCofins(StringBuilder sb, string tributo, FiscalProdutoViewModel produto, decimal aliquota, decimal valor, Dictionary<string, decimal> totais)
        {
            var cst = (int)produto.CstPisCofins;
            // Example: CST 1 gives PISAliq, 3 gives PISQtde, 6 gives PISNT, and 49 or 99 give
            // PISOutr.
            var grupo = cst == 1 || cst == 2 ? "Aliq" : cst == 3 ? "Qtde" : cst >= 4 && cst <= 9 ? "NT" : "Outr";
            sb.Append($"<{tributo}><{tributo}{grupo}>");
            Tag(sb, "CST", cst.ToString("00"));
            if (grupo == "Qtde")
            {
                // The quantity group uses the item quantity as its base and a value per unit as
                // its rate.
                Tag(sb, "qBCProd", produto.Quantidade, 4);
                Tag(sb, "vAliqProd", aliquota, 4);
            }
            else if (grupo != "NT")
            {
                Tag(sb, "vBC", produto.BasePisCofins);
                Tag(sb, "p" + tributo, aliquota, 4);
            }
            // The NT group carries only the CST and adds nothing to the totals.
            if (grupo != "NT")
            {
                Somar(totais, "v" + tributo, Tag(sb, "v" + tributo, valor));
            }
            sb.Append($"</{tributo}{grupo}></{tributo}>");
        }

        /// <summary>
        /// 14 digits is a CNPJ, 11 a CPF; anything else is a foreign id where the group has one
        /// (the recipient), and nothing elsewhere.
        /// </summary>
        private static void Documento(StringBuilder sb, string documento, bool estrangeiro = false)
        {
            var numeros = documento.RetornaNumeros();
            if (numeros.Length == 14)
            {
                Tag(sb, "CNPJ", numeros);
            }
            else if (numeros.Length == 11)
            {
                Tag(sb, "CPF", numeros);
            }
            else if (estrangeiro)
            {
                // The foreign id is the raw text after ExaminaTexto, not the digits kept for CPF
                // and CNPJ.
                sb.Append("<idEstrangeiro>" + Strings.ExaminaTexto(documento) + "</idEstrangeiro>");
            }
        }

        /// <summary>
        /// Writes a text element, cleaned and escaped for XML; an empty value writes nothing, as
        /// the layout allows no empty element.
        /// </summary>
        private static void Tag(StringBuilder sb, string nome, string valor)
        {
            valor = Strings.ExaminaTexto(valor);
            if (valor != "")
            {
                sb.Append($"<{nome}>{valor}</{nome}>");
            }
        }

        /// <summary>
        /// Writes a number with the given decimals and returns the value as written.
        /// </summary>
        private static decimal Tag(StringBuilder sb, string nome, decimal valor, int casasDecimais = 2)
        {
            // Rounding comes before both writing and returning, so the totals add the printed
            // values. Math.Round rounds half to even: 10.545 gives 10.54.
            valor = Math.Round(valor, casasDecimais);
            sb.Append($"<{nome}>{valor.RetornaMoedaXml(casasDecimais)}</{nome}>");
            return valor;
        }

        private static void Somar(Dictionary<string, decimal> totais, string nome, decimal valor)
        {
            // A name not yet in the dictionary starts from 0.
            totais[nome] = totais.GetValueOrDefault(nome) + valor;
        }

        private static string DataXml(DateTime data)
        {
            // zzz adds the local UTC offset as +hh:mm or -hh:mm after the seconds.
            return data.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Eventos, inutilização e consulta

        /// <summary>
        /// Cancellation event (110111). Returns the procEventoNFe (event plus reply) when the
        /// SEFAZ registered it, or null.
        /// </summary>
        public XmlDocument Cancelar(FiscalCancelamentoViewModel cancelamento)
        {
            var url = UrlServicos(cancelamento.Modelo);
            if (url == null)
            {
                return null;
            }

            var detalhe = new StringBuilder();
            Tag(detalhe, "descEvento", "Cancelamento");
            Tag(detalhe, "nProt", cancelamento.Protocolo?.ToString());
            Tag(detalhe, "xJust", cancelamento.Motivo);
            // idLote is the current time; the cancellation date becomes dhEvento.
            return EnviarEvento(url, cancelamento.ChaveAcesso, "110111", cancelamento.Sequencia, cancelamento.DataCancelamento, detalhe.ToString(),
                DateTime.Now.ToString("yyyyMMddHHmmss"), "o cancelamento");
        }

        /// <summary>
        /// Correction letter event (110110), numbered by SequenciaEvento and dated by DataEmissao.
        /// When registered, the letter gets the procEventoNFe in ConteudoXml and the event's
        /// protocol and date, and is returned; otherwise null and the letter is left as it was.
        /// </summary>
        public FiscalCartaCorrecaoViewModel EnviarCartaCorrecao(FiscalCartaCorrecaoViewModel cartaCorrecao)
        {
            var url = UrlServicos(cartaCorrecao.Modelo);
            if (url == null)
            {
                return null;
            }

            var detalhe = new StringBuilder();
            Tag(detalhe, "descEvento", "Carta de Correcao");
            Tag(detalhe, "xCorrecao", cartaCorrecao.TextoCorrecao);
            Tag(detalhe, "xCondUso", CondicaoUsoCartaCorrecao);
            var procEvento = EnviarEvento(url, cartaCorrecao.ChaveAcesso, "110110", cartaCorrecao.SequenciaEvento, cartaCorrecao.DataEmissao, detalhe.ToString(),
                cartaCorrecao.Lote.ToString(), "a carta de correção");
            if (procEvento == null)
            {
                return null;
            }

            // EnviarEvento appended the reply's retEvento to procEvento, so it is read back from
            // there.
            var retEvento = procEvento.GetElementsByTagName("retEvento", NamespaceNFe)[0];
            cartaCorrecao.ConteudoXml = procEvento.OuterXml;
            cartaCorrecao.ProtocoloAutorizacaoEvento = Valor(retEvento, "nProt");
            cartaCorrecao.DataAutorizacaoEvento = DateTimeOffset.Parse(Valor(retEvento, "dhRegEvento"), CultureInfo.InvariantCulture).LocalDateTime;
            cartaCorrecao.EventoVersao = "1.00";
            // Stored as text from the company's environment at the time of sending.
            cartaCorrecao.Ambiente = LoginCache.Empresa.AmbienteNFe == EAmbienteEmissao.Producao ? "Produção" : "Homologação";
            return cartaCorrecao;
        }

        /// <summary>
        /// Builds, signs and sends one event of the issuer on the note; 135 and 136 (registered)
        /// and 155 (cancellation out of time) are success.
        /// </summary>
        private XmlDocument EnviarEvento(FiscalUrl url, string chaveAcesso, string tipoEvento, int sequencia, DateTime dataEvento, string detalhe, string lote, string descricao)
        {
            var sb = new StringBuilder();
            sb.Append($"<envEvento versao=\"1.00\" xmlns=\"{NamespaceNFe}\">");
            Tag(sb, "idLote", lote);
            // The Id is "ID", the event type, the 44-digit key and a two-digit sequence; event
            // 110110 with sequence 1 gives "ID110110" plus the key plus "01".
            sb.Append($"<evento versao=\"1.00\"><infEvento Id=\"ID{tipoEvento}{chaveAcesso}{sequencia.ToString("00")}\">");
            // cOrgao is the first two digits of the key, the issuing state's code.
            Tag(sb, "cOrgao", chaveAcesso.Substring(0, 2));
            Tag(sb, "tpAmb", Ambiente);
            Tag(sb, "CNPJ", LoginCache.Empresa.Pessoa.CpfCnpj.Documento.RetornaNumeros());
            Tag(sb, "chNFe", chaveAcesso);
            Tag(sb, "dhEvento", DataXml(dataEvento));
            Tag(sb, "tpEvento", tipoEvento);
            Tag(sb, "nSeqEvento", sequencia.ToString());
            Tag(sb, "verEvento", "1.00");
            sb.Append($"<detEvento versao=\"1.00\">{detalhe}</detEvento>");
            sb.Append("</infEvento></evento></envEvento>");

            var xmlEvento = new XmlDocument();
            xmlEvento.LoadXml(sb.ToString());
            // Only infEvento is signed; envEvento and idLote stay outside the signature.
            if (!_certificado.AssinarXml(ref xmlEvento, "infEvento"))
            {
                return null;
            }

            try
            {
                var retorno = EnviarSefaz(url.UrlNfeRecepcaoEvento, "NFeRecepcaoEvento4", "nfeRecepcaoEvento", xmlEvento.DocumentElement.OuterXml);
                var retEvento = retorno.GetElementsByTagName("retEvento", NamespaceNFe).Item(0);
                // When the whole batch is rejected there is no retEvento, and the status is read
                // from the reply itself.
                XmlNode situacao = retEvento ?? retorno;
                var codigoStatus = Valor(situacao, "cStat");
                if (codigoStatus != "135" && codigoStatus != "136" && codigoStatus != "155")
                {
                    MensagemErro?.Invoke($"Não foi possível registrar {descricao}!" + Strings.CrLf() + codigoStatus + " - " + Valor(situacao, "xMotivo"), null, xmlEvento.OuterXml);
                    return null;
                }

                var procEvento = new XmlDocument();
                procEvento.LoadXml($"<procEventoNFe versao=\"1.00\" xmlns=\"{NamespaceNFe}\"/>");
                // The signed evento comes from the sent document, so procEvento holds exactly what
                // the SEFAZ received.
                procEvento.DocumentElement.AppendChild(procEvento.ImportNode(xmlEvento.GetElementsByTagName("evento", NamespaceNFe)[0], true));
                procEvento.DocumentElement.AppendChild(procEvento.ImportNode(retEvento, true));
                return procEvento;
            }
            catch (Exception ex)
            {
                NotificarFalha(ex, $"enviar {descricao}", xmlEvento.OuterXml);
                return null;
            }
        }

        /// <summary>
        /// Voids a range of numbers never used. Returns the SEFAZ reply when it is granted (102),
        /// otherwise null.
        /// </summary>
        public XmlDocument Inutilizar(FiscalInutilizacaoViewModel inutilizacao)
        {
            var modelo = inutilizacao.Modelo.ToString();
            var url = UrlServicos(modelo);
            if (url == null)
            {
                return null;
            }

            var cnpj = inutilizacao.Cnpj.RetornaNumeros();
            var codigoUf = FuncoesNfe.CodigoUf(inutilizacao.UF).ToString("00");
            // Only the last two digits of the year are used, zero-padded.
            var ano = (inutilizacao.Ano % 100).ToString("00");
            var sb = new StringBuilder();
            sb.Append($"<inutNFe versao=\"4.00\" xmlns=\"{NamespaceNFe}\">");
            // ID plus cUF(2), year(2), CNPJ(14), model(2), series(3) and the first and last
            // numbers (9 each): 43 characters after "ID" for a 14-digit CNPJ.
            sb.Append($"<infInut Id=\"ID{codigoUf}{ano}{cnpj}{modelo}{inutilizacao.Serie.ToString("000")}{inutilizacao.NumeroNotaInicial.ToString("000000000")}{inutilizacao.NumeroNotaFinal.ToString("000000000")}\">");
            // The environment comes from the request, unlike other messages, which use the
            // company's setting.
            Tag(sb, "tpAmb", ((int)inutilizacao.Ambiente).ToString());
            Tag(sb, "xServ", "INUTILIZAR");
            Tag(sb, "cUF", codigoUf);
            Tag(sb, "ano", ano);
            Tag(sb, "CNPJ", cnpj);
            Tag(sb, "mod", modelo);
            Tag(sb, "serie", inutilizacao.Serie.ToString());
            Tag(sb, "nNFIni", inutilizacao.NumeroNotaInicial.ToString());
            Tag(sb, "nNFFin", inutilizacao.NumeroNotaFinal.ToString());
            Tag(sb, "xJust", inutilizacao.Motivo);
            sb.Append("</infInut></inutNFe>");

            var xmlInutilizacao = new XmlDocument();
            xmlInutilizacao.LoadXml(sb.ToString());
            if (!_certificado.AssinarXml(ref xmlInutilizacao, "infInut"))
            {
                return null;
            }

            try
            {
                var retorno = EnviarSefaz(url.UrlNfeInutilizacao, "NFeInutilizacao4", "nfeInutilizacaoNF", xmlInutilizacao.DocumentElement.OuterXml);
                var codigoStatus = Valor(retorno, "cStat");
                // 102 is the only status taken as success.
                if (codigoStatus != "102")
                {
                    MensagemErro?.Invoke("Não foi possível inutilizar a numeração!" + Strings.CrLf() + codigoStatus + " - " + Valor(retorno, "xMotivo"), null, xmlInutilizacao.OuterXml);
                    return null;
                }
                return retorno;
            }
            catch (Exception ex)
            {
                NotificarFalha(ex, "inutilizar a numeração", xmlInutilizacao.OuterXml);
                return null;
            }
        }

        /// <summary>
        /// Taxpayer lookup by CNPJ, CPF or state registration in the given state. Returns the
        /// SEFAZ reply whatever its status (the caller reads cStat), or null when there was none.
        /// </summary>
        public XmlDocument ConsultaCadastro(FiscalConsultaCadastroViewModel consulta)
        {
            // Always uses the NF-e address set, whatever model the company issues.
            var url = UrlServicos("55");
            if (url == null)
            {
                return null;
            }

            var documento = consulta.CpfCnpj.RetornaNumeros();
            var sb = new StringBuilder();
            sb.Append($"<ConsCad versao=\"2.00\" xmlns=\"{NamespaceNFe}\"><infCons>");
            Tag(sb, "xServ", "CONS-CAD");
            Tag(sb, "UF", consulta.Uf);
            // A document of 11 or 14 digits goes as CPF or CNPJ; any other length sends the IE
            // instead.
            if (documento.Length == 14 || documento.Length == 11)
            {
                Documento(sb, documento);
            }
            else
            {
                Tag(sb, "IE", consulta.Ie.RetornaNumeros());
            }
            sb.Append("</infCons></ConsCad>");

            try
            {
                return EnviarSefaz(url.UrlConsultaCadastro, "CadConsultaCadastro4", "consultaCadastro", sb.ToString());
            }
            catch (Exception ex)
            {
                NotificarFalha(ex, "consultar o cadastro", sb.ToString());
                return null;
            }
        }

        #endregion

        #region Comunicação

        /// <summary>
        /// The service addresses of the model: UrlNFCe for 65, UrlNFe for any other.
        /// </summary>
        private FiscalUrl UrlServicos(string modelo)
        {
            var url = modelo == "65" ? LoginCache.UrlNFCe : LoginCache.UrlNFe;
            if (url == null)
            {
                MensagemErro?.Invoke($"Os endereços dos serviços da SEFAZ para o modelo {modelo} não foram carregados!", null, null);
            }
            return url;
        }

        /// <summary>
        /// Posts the message in a SOAP 1.2 envelope with the company's certificate over TLS 1.2 and
        /// returns the service's reply (the element inside the result of the SOAP body).
        /// </summary>
        private XmlDocument EnviarSefaz(string url, string servico, string metodo, string conteudo)
        {
            if (string.IsNullOrEmpty(url))
            {
                // InvalidOperationException is not a communication failure, so a missing address
                // or certificate never triggers NFC-e contingency.
                throw new InvalidOperationException($"Endereço do serviço {servico} não configurado!");
            }
            var certificado = _certificado.Certificado;
            if (certificado == null)
            {
                throw new InvalidOperationException("Certificado não configurado ou não instalado na estação de trabalho!");
            }

            var envelope = new StringBuilder();
            envelope.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            envelope.Append("<soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">");
            envelope.Append($"<soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/{servico}\">{conteudo}</nfeDadosMsg></soap12:Body>");
            envelope.Append("</soap12:Envelope>");

            using var handler = new HttpClientHandler
            {
                ClientCertificateOptions = ClientCertificateOption.Manual,
                SslProtocols = SslProtocols.Tls12,
                CheckCertificateRevocationList = false
            };
            handler.ClientCertificates.Add(certificado);
            using var client = new HttpClient(handler);
            var content = new StringContent(envelope.ToString(), Encoding.UTF8, "application/soap+xml");
            // The action is a content-type parameter built from the service's WSDL namespace and
            // the method name.
            content.Headers.ContentType.Parameters.Add(new NameValueHeaderValue("action", $"\"http://www.portalfiscal.inf.br/nfe/wsdl/{servico}/{metodo}\""));

            // GetAwaiter().GetResult() rethrows the original exception rather than an
            // AggregateException, so FalhaComunicacao can recognise its type.
            var resposta = client.PostAsync(url, content).GetAwaiter().GetResult();
            var texto = resposta.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            // A failed status without a SOAP reply is an unavailable service.
            if (!resposta.IsSuccessStatusCode && !texto.Contains("Envelope"))
            {
                // An error status that still has a SOAP body is parsed, so a Fault surfaces with
                // its own text.
                throw new HttpRequestException($"{(int)resposta.StatusCode} - {resposta.ReasonPhrase}");
            }

            var xmlResposta = new XmlDocument();
            xmlResposta.LoadXml(texto);
            // Body is found by local name, so any SOAP prefix works.
            var corpo = xmlResposta.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "Body");
            var resultado = corpo?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (resultado == null || resultado.LocalName == "Fault")
            {
                throw new InvalidOperationException("Resposta inválida do serviço " + servico + ": " + (resultado?.InnerText ?? texto));
            }

            // The first element inside the result is the reply; it is copied into a new document
            // so that Valor searches from its root.
            var retorno = resultado.ChildNodes.OfType<XmlElement>().FirstOrDefault()
                ?? throw new InvalidOperationException("Resposta vazia do serviço " + servico + "!");
            var xmlRetorno = new XmlDocument();
            xmlRetorno.LoadXml(retorno.OuterXml);
            return xmlRetorno;
        }

        private static bool FalhaComunicacao(Exception ex)
        {
            // These three types drive both the NFC-e contingency and the "not responding" message.
            return ex is HttpRequestException || ex is TaskCanceledException || ex is WebException;
        }

        private void NotificarFalha(Exception ex, string acao, string conteudo)
        {
            if (FalhaComunicacao(ex))
            {
                MensagemErro?.Invoke("No momento o servidor da sefaz não está respondendo!" + Strings.CrLf() + "Tente novamente mais tarde.", ex, conteudo);
            }
            else
            {
                MensagemErro?.Invoke($"Não foi possível {acao}!" + Strings.CrLf() + "Mensagem: " + ex.Message, ex, conteudo);
            }
        }

        /// <summary>
        /// Text of the first element of that name in the NF-e namespace, or null.
        /// </summary>
        private static string Valor(XmlNode no, string nome)
        {
            // GetElementsByTagName searches all descendants in document order, so the first match
            // wins. That is why Emitir and EnviarEvento narrow to protNFe or retEvento first.
            var lista = no is XmlDocument documento ? documento.GetElementsByTagName(nome, NamespaceNFe) : ((XmlElement)no).GetElementsByTagName(nome, NamespaceNFe);
            return lista.Count > 0 ? lista[0].InnerText : null;
        }

        #endregion

        public void Dispose()
        {
            // Removing both handlers releases this instance from the shared certificate.
            _certificado.MensagemErro -= _certificado_MensagemErro;
            _certificado.Aviso -= _certificado_Aviso;
        }
    }
}
