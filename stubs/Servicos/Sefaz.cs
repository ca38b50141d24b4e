// Stand-in for the SEFAZ NF-e/NFC-e 4.00 web services: SOAP 1.2 at /sefaz/{UF}/{service} (the addresses
// of the URL list, ListaUrlNFe.cs) and the national environment at /sefaz/AN/{service}, replies in the
// portalfiscal namespaces inside nfeResultMsg (nfeDistDFeInteresseResult for the distribution).
// - NFeAutorizacao4: each note's access key check digit (253) and signature, checked against the
//   certificate it carries (297); a number already authorised (204 same key, 539 another key) or voided
//   (206) is refused; else protNFe cStat 100 with a protocol from its own counter. indSinc 1 answers at
//   once (104), 0 gives a receipt (103) that NFeRetAutorizacao4 answers (104, or 106 unknown receipt).
// - NFeRecepcaoEvento4: at a state's address the issuer's cancellation 110111 (of a note it authorised,
//   by that note's protocol: 222 otherwise) and correction letter 110110; at AN the recipient's events
//   210200/210210/210220/210240 by the note's recipient. 135 when registered; 491, 297, 236, 217, 574,
//   575, 573, 218 otherwise.
// - NFeInutilizacao4: 102 for a range none of whose numbers it authorised (241) or voided (256).
// - CadConsultaCadastro4: infCad from Dados/Contribuintes.xml, 111/112, or 259/261/264 when unknown.
// - NFeDistribuicaoDFe (AN): the documents it holds for the CNPJ asked, by NSU (distNSU, 50 a page,
//   137 with ultNSU when nothing is left) or by key (consChNFe), as docZip (Base64 of gzip): resNFe of
//   the notes addressed to it, the full nfeProc once the recipient gave ciência or confirmation, and
//   the events other parties registered on its notes. Notes held from the start: the supplier NF-e of
//   Dados/NFeFornecedores.
// State lives in this process's memory.
using System.Globalization;
using System.IO.Compression;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Sefaz
    {
        private const string Ns = "http://www.portalfiscal.inf.br/nfe";
        private const string VerAplic = "SEFAZ-STANDIN-4.00";
        private static readonly object Trava = new object();
        private static long _contador;
        private static readonly Dictionary<string, Nota> Notas = new Dictionary<string, Nota>();
        private static readonly HashSet<string> Eventos = new HashSet<string>();
        private static readonly List<(string Cnpj, string Modelo, int Serie, int Inicio, int Fim)> Inutilizadas = new();
        private static readonly Dictionary<string, string> Recibos = new Dictionary<string, string>();
        private static readonly List<(string Cnpj, string Schema, string Xml)> Distribuicao = new();
        private static readonly Lazy<List<XmlElement>> Contribuintes = new Lazy<List<XmlElement>>(() =>
        {
            var documento = new XmlDocument();
            documento.LoadXml(Servidor.LerDados("Contribuintes.xml"));
            return documento.GetElementsByTagName("infCad", Ns).Cast<XmlElement>().ToList();
        });

        /// <summary>
        /// A note it holds: the nfeProc, and what happened to it since.
        /// </summary>
        private class Nota
        {
            public XmlDocument Proc;
            public bool Cancelada, Manifestada;
            public string Chave => V(Proc, "chNFe");
            public string Emitente => Chave.Substring(6, 14);
            public string Destinatario => Proc.GetElementsByTagName("dest", Ns).Cast<XmlElement>().Select(d => V(d, "CNPJ") ?? V(d, "CPF")).FirstOrDefault();
        }

        static Sefaz()
        {
            foreach (var arquivo in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Dados", "NFeFornecedores"), "*.xml").Order())
                Guardar(File.ReadAllText(arquivo));
        }

        public static void Mapear(WebApplication app)
        {
            // The routes are plain HTTP with no client certificate, whereas the SEFAZ web services
            // need mutual TLS with the sender's certificate. Anyone who reaches this server can
            // call any state's services.
            app.MapPost("/sefaz/{uf}/{servico}", async (HttpRequest pedido, string uf, string servico) =>
            {
                string retorno = null;
                try
                {
                    var envelope = new XmlDocument();
                    envelope.LoadXml(await new StreamReader(pedido.Body).ReadToEndAsync());
                    // The first element in the NF-e namespace is taken as the message, and only
                    // that element and the service name pick the handler. SEFAZ validates the
                    // message against the schema and rejects it with 225 on failure, but this stub
                    // never does. A missing field just drops out of the reply, because T writes
                    // nothing for null.
                    var dados = envelope.GetElementsByTagName("*", Ns).Cast<XmlElement>().FirstOrDefault();
                    lock (Trava)
                        retorno = (servico, dados?.LocalName) switch
                        {
                            ("NFeAutorizacao4", "enviNFe") => Autorizar(dados),
                            ("NFeRetAutorizacao4", "consReciNFe") => Retorno(dados, "retConsReciNFe", "4.00", Recibos.TryGetValue(V(dados, "nRec"), out var protocolos) ? "104" : "106",
                                protocolos == null ? "Rejeição: Lote não localizado" : "Lote processado", T("nRec", V(dados, "nRec")) + protocolos),
                            ("NFeRecepcaoEvento4", "envEvento") => Retorno(dados, "retEnvEvento", "1.00", "128", "Lote de Evento Processado",
                                string.Concat(dados.GetElementsByTagName("evento", Ns).Cast<XmlElement>().Select(e => RegistrarEvento(uf, e)))),
                            ("NFeInutilizacao4", "inutNFe") => Inutilizar(dados),
                            ("CadConsultaCadastro4", "ConsCad") => ConsultarCadastro(uf, dados),
                            ("NFeDistribuicaoDFe", "distDFeInt") when uf == "AN" => Distribuir(dados),
                            _ => null
                        };
                }
                catch (XmlException)
                {
                }
                var corpo = retorno == null ? "<soap:Fault><soap:Code><soap:Value>soap:Sender</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang=\"pt-BR\">Mensagem não reconhecida pelo serviço</soap:Text></soap:Reason></soap:Fault>"
                    : servico == "NFeDistribuicaoDFe" ? $"<nfeDistDFeInteresseResponse xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe\"><nfeDistDFeInteresseResult>{retorno}</nfeDistDFeInteresseResult></nfeDistDFeInteresseResponse>"
                    : $"<nfeResultMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/{servico}\">{retorno}</nfeResultMsg>";
                return Results.Content($"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body>{corpo}</soap:Body></soap:Envelope>",
                    "application/soap+xml; charset=utf-8", Encoding.UTF8, retorno == null ? 400 : 200);
            });
        }

        /// <summary>
        /// Each note of the lot gets its protNFe; synchronously, or kept under a new receipt.
        /// </summary>
        private static string Autorizar(XmlElement lote)
        {
            var protocolos = string.Concat(lote.GetElementsByTagName("NFe", Ns).Cast<XmlElement>().Select(Protocolar));
            if (V(lote, "indSinc") == "1")
                return Retorno(lote, "retEnviNFe", "4.00", "104", "Lote processado", T("dhRecbto", Agora()) + protocolos);
            // The notes are protocolled before the receipt is issued, so NFeRetAutorizacao4 never
            // answers 105 (lot still in processing), which SEFAZ can. tMed is always 1.
            var recibo = NovoProtocolo(V(lote, "cUF"));
            Recibos[recibo] = protocolos;
            return Retorno(lote, "retEnviNFe", "4.00", "103", "Lote recebido com sucesso", T("dhRecbto", Agora()) + $"<infRec>{T("nRec", recibo)}{T("tMed", "1")}</infRec>");
        }

        private static string Protocolar(XmlElement nfe)
        {
            var id = ((XmlElement)nfe.GetElementsByTagName("infNFe", Ns)[0]).GetAttribute("Id");
            var chave = id.Length > 3 ? id.Substring(3) : "";
            var mesmoNumero = Notas.Values.FirstOrDefault(n => ChaveValida(chave) && n.Chave.Substring(6, 28) == chave.Substring(6, 28));
            var (cStat, motivo) = !ChaveValida(chave) || V(nfe, "cDV") != chave.Substring(43) ? ("253", "Rejeição: Digito Verificador da chave de acesso composta inválida")
                : !AssinaturaValida(nfe, id) ? ("297", "Rejeição: Assinatura difere do calculado")
                : mesmoNumero?.Chave == chave ? ("204", $"Rejeição: Duplicidade de NF-e [nProt:{V(mesmoNumero.Proc, "nProt")}]")
                : mesmoNumero != null ? ("539", $"Rejeição: Duplicidade de NF-e, com diferença na Chave de Acesso [chNFe:{mesmoNumero.Chave}]")
                : Inutilizada(chave.Substring(6, 14), chave.Substring(20, 2), int.Parse(chave.Substring(22, 3)), int.Parse(chave.Substring(25, 9)), 0) ? ("206", "Rejeição: NF-e já está inutilizada na Base de dados da SEFAZ")
                : ("100", "Autorizado o uso da NF-e");
            var digest = nfe.GetElementsByTagName("DigestValue", SignedXml.XmlDsigNamespaceUrl).Cast<XmlNode>().FirstOrDefault()?.InnerText;
            var protocolo = $"<protNFe versao=\"4.00\"><infProt>{T("tpAmb", V(nfe, "tpAmb"))}{T("verAplic", VerAplic)}{T("chNFe", chave)}{T("dhRecbto", Agora())}" +
                (cStat == "100" ? T("nProt", NovoProtocolo(chave.Substring(0, 2))) + T("digVal", digest) : "") + $"{T("cStat", cStat)}{T("xMotivo", motivo)}</infProt></protNFe>";
            if (cStat == "100")
                Guardar($"<nfeProc versao=\"4.00\" xmlns=\"{Ns}\">{nfe.OuterXml}{protocolo}</nfeProc>");
            return protocolo;
        }

        /// <summary>
        /// Keeps an authorised note and puts its summary in its recipient's distribution.
        /// </summary>
        private static void Guardar(string nfeProc)
        {
            var nota = new Nota { Proc = new XmlDocument() };
            nota.Proc.LoadXml(nfeProc);
            Notas[nota.Chave] = nota;
            if (nota.Destinatario != null)
                Distribuicao.Add((nota.Destinatario, "resNFe_v1.01.xsd", ResumoNFe(nota)));
        }

        private static string ResumoNFe(Nota nota)
        {
            var emitente = (XmlElement)nota.Proc.GetElementsByTagName("emit", Ns)[0];
            return $"<resNFe versao=\"1.01\" xmlns=\"{Ns}\">{T("chNFe", nota.Chave)}{T("CNPJ", V(emitente, "CNPJ"))}{T("xNome", V(emitente, "xNome"))}{T("IE", V(emitente, "IE"))}" +
                $"{T("dhEmi", V(nota.Proc, "dhEmi"))}{T("tpNF", V(nota.Proc, "tpNF"))}{T("vNF", V(nota.Proc, "vNF"))}{T("digVal", V(nota.Proc, "digVal"))}" +
                $"{T("dhRecbto", V(nota.Proc, "dhRecbto"))}{T("nProt", V(nota.Proc, "nProt"))}{T("cSitNFe", nota.Cancelada ? "3" : "1")}</resNFe>";
        }

        private static string RegistrarEvento(string uf, XmlElement evento)
        {
            var info = (XmlElement)evento.GetElementsByTagName("infEvento", Ns)[0];
            string chave = V(info, "chNFe"), tipo = V(info, "tpEvento"), autor = V(info, "CNPJ") ?? V(info, "CPF"), chaveEvento = $"{chave}|{tipo}|{V(info, "nSeqEvento")}";
            var doEmitente = tipo is "110111" or "110110";
            Notas.TryGetValue(chave ?? "", out var nota);
            // A cancellation 110111 is accepted at any time after authorisation. SEFAZ refuses one
            // made past the legal deadline, but this stub never checks the note's age.
            var (cStat, motivo) = !(doEmitente ? uf != "AN" : uf == "AN" && tipo is "210200" or "210210" or "210220" or "210240") ? ("491", "Rejeição: O tpEvento informado inválido")
                : !AssinaturaValida(evento, info.GetAttribute("Id")) ? ("297", "Rejeição: Assinatura difere do calculado")
                : !ChaveValida(chave) ? ("236", "Rejeição: Chave de Acesso com dígito verificador inválido")
                : nota == null ? ("217", "Rejeição: NF-e não consta na base de dados da SEFAZ")
                : doEmitente && autor != nota.Emitente ? ("574", "Rejeição: O autor do evento diverge do emissor da NF-e")
                : !doEmitente && autor != nota.Destinatario ? ("575", "Rejeição: O autor do evento diverge do destinatário da NF-e")
                : Eventos.Contains(chaveEvento) ? ("573", "Rejeição: Duplicidade de Evento")
                : nota.Cancelada ? ("218", "Rejeição: NF-e já está cancelada na base de dados da SEFAZ")
                : tipo == "110111" && V(info, "nProt") != V(nota.Proc, "nProt") ? ("222", "Rejeição: Protocolo de Autorização de Uso difere do cadastrado")
                : ("135", "Evento registrado e vinculado a NF-e");
            var retorno = $"<retEvento versao=\"1.00\"><infEvento>{T("tpAmb", V(info, "tpAmb"))}{T("verAplic", VerAplic)}{T("cOrgao", V(info, "cOrgao"))}{T("cStat", cStat)}{T("xMotivo", motivo)}" +
                $"{T("chNFe", chave)}{T("tpEvento", tipo)}{T("xEvento", V(info, "descEvento"))}{T("nSeqEvento", V(info, "nSeqEvento"))}{T("dhRegEvento", Agora())}" +
                (cStat == "135" ? T("nProt", NovoProtocolo(V(info, "cOrgao"))) : "") + "</infEvento></retEvento>";
            if (cStat != "135")
                return retorno;
            Eventos.Add(chaveEvento);
            nota.Cancelada |= tipo == "110111";
            // The other party of the note sees the event; the recipient sees the whole note once it
            // gave ciência or confirmed the operation.
            var outraParte = doEmitente ? nota.Destinatario : nota.Emitente;
            if (outraParte != null)
                Distribuicao.Add((outraParte, "procEventoNFe_v1.00.xsd", $"<procEventoNFe versao=\"1.00\" xmlns=\"{Ns}\">{evento.OuterXml}{retorno}</procEventoNFe>"));
            if (tipo is "210200" or "210210" && !nota.Manifestada)
                Distribuicao.Add((autor, "procNFe_v4.00.xsd", nota.Proc.OuterXml));
            nota.Manifestada |= tipo is "210200" or "210210";
            return retorno;
        }

        private static string Inutilizar(XmlElement pedido)
        {
            var info = (XmlElement)pedido.GetElementsByTagName("infInut", Ns)[0];
            string cnpj = V(info, "CNPJ"), modelo = V(info, "mod");
            int serie = int.Parse(V(info, "serie")), inicio = int.Parse(V(info, "nNFIni")), fim = int.Parse(V(info, "nNFFin"));
            var (cStat, motivo) = !AssinaturaValida(pedido, info.GetAttribute("Id")) ? ("297", "Rejeição: Assinatura difere do calculado")
                : inicio > fim ? ("224", "Rejeição: A faixa inicial é maior que a faixa final")
                : Notas.Keys.Any(k => k.Substring(6, 14) == cnpj && k.Substring(20, 2) == modelo && int.Parse(k.Substring(22, 3)) == serie && int.Parse(k.Substring(25, 9)) is var n && n >= inicio && n <= fim)
                    ? ("241", "Rejeição: Um número da faixa já foi utilizado")
                : Inutilizada(cnpj, modelo, serie, inicio, fim - inicio) ? ("256", "Rejeição: Uma NF-e da faixa já está inutilizada na Base de dados da SEFAZ")
                : ("102", "Inutilização de número homologado");
            if (cStat == "102")
                Inutilizadas.Add((cnpj, modelo, serie, inicio, fim));
            return $"<retInutNFe versao=\"4.00\" xmlns=\"{Ns}\"><infInut>{T("tpAmb", V(info, "tpAmb"))}{T("verAplic", VerAplic)}{T("cStat", cStat)}{T("xMotivo", motivo)}{T("cUF", V(info, "cUF"))}" +
                $"{T("ano", V(info, "ano"))}{T("CNPJ", cnpj)}{T("mod", modelo)}{T("serie", serie.ToString())}{T("nNFIni", inicio.ToString())}{T("nNFFin", fim.ToString())}{T("dhRecbto", Agora())}" +
                (cStat == "102" ? T("nProt", NovoProtocolo(V(info, "cUF"))) : "") + "</infInut></retInutNFe>";
        }

        private static bool Inutilizada(string cnpj, string modelo, int serie, int inicio, int quantidade) =>
            Inutilizadas.Any(x => x.Cnpj == cnpj && x.Modelo == modelo && x.Serie == serie && x.Inicio <= inicio + quantidade && x.Fim >= inicio);

        private static string ConsultarCadastro(string uf, XmlElement consulta)
        {
            var campo = new[] { "CNPJ", "CPF", "IE" }.First(c => V(consulta, c) != null);
            var achados = Contribuintes.Value.Where(c => V(c, "UF") == V(consulta, "UF") && V(c, campo) == V(consulta, campo)).ToList();
            var (cStat, motivo) = V(consulta, "UF") != uf ? ("265", "Rejeição: Sigla da UF da consulta difere da UF do Web Service")
                : achados.Count == 1 ? ("111", "Consulta cadastro com uma ocorrência")
                : achados.Count > 1 ? ("112", "Consulta cadastro com mais de uma ocorrência")
                : campo == "CNPJ" ? ("259", "Rejeição: CNPJ da consulta não cadastrado como contribuinte na UF")
                : campo == "CPF" ? ("264", "Rejeição: CPF da consulta não cadastrado como contribuinte na UF")
                : ("261", "Rejeição: IE da consulta não cadastrada como contribuinte na UF");
            return $"<retConsCad versao=\"2.00\" xmlns=\"{Ns}\"><infCons>{T("verAplic", VerAplic)}{T("cStat", cStat)}{T("xMotivo", motivo)}{T("UF", V(consulta, "UF"))}{T(campo, V(consulta, campo))}" +
                $"{T("dhCons", Agora())}{string.Concat(achados.Select(c => c.OuterXml))}</infCons></retConsCad>";
        }

        private static string Distribuir(XmlElement pedido)
        {
            var interessado = V(pedido, "CNPJ") ?? V(pedido, "CPF");
            var documentos = Distribuicao.Where(d => d.Cnpj == interessado).Select((d, i) => (Nsu: i + 1L, d.Cnpj, d.Schema, d.Xml)).ToList();
            var chave = V(pedido, "chNFe");
            Notas.TryGetValue(chave ?? "", out var nota);
            var lote = chave == null ? documentos.Where(d => d.Nsu > long.Parse(V(pedido, "ultNSU") ?? V(pedido, "NSU") ?? "0")).Take(50).ToList()
                : nota != null && (nota.Emitente == interessado || nota.Destinatario == interessado)
                    ? new() { (0L, interessado, nota.Manifestada || nota.Emitente == interessado ? "procNFe_v4.00.xsd" : "resNFe_v1.01.xsd", nota.Manifestada || nota.Emitente == interessado ? nota.Proc.OuterXml : ResumoNFe(nota)) }
                    : new();
            var (cStat, motivo) = lote.Any() ? ("138", "Documento localizado") : chave == null ? ("137", "Nenhum documento localizado")
                : nota == null ? ("217", "Rejeição: NF-e não consta na base de dados da SEFAZ") : ("640", "Rejeição: CNPJ/CPF do interessado não possui permissão para consultar esta NF-e");
            var maximo = documentos.Select(d => d.Nsu).DefaultIfEmpty(0).Max();
            return $"<retDistDFeInt versao=\"1.01\" xmlns=\"{Ns}\">{T("tpAmb", V(pedido, "tpAmb"))}{T("verAplic", VerAplic)}{T("cStat", cStat)}{T("xMotivo", motivo)}{T("dhResp", Agora())}" +
                $"{T("ultNSU", (lote.Any() && chave == null ? lote.Last().Nsu : maximo).ToString("000000000000000"))}{T("maxNSU", maximo.ToString("000000000000000"))}" +
                (lote.Any() ? $"<loteDistDFeInt>{string.Concat(lote.Select(d => $"<docZip NSU=\"{d.Nsu:000000000000000}\" schema=\"{d.Schema}\">{Convert.ToBase64String(Gzip(Encoding.UTF8.GetBytes(d.Xml)))}</docZip>"))}</loteDistDFeInt>" : "") +
                "</retDistDFeInt>";
        }

        /// <summary>
        /// The signed element's signature, checked with the certificate in its KeyInfo, must cover
        /// exactly the element of that Id.
        /// </summary>
        private static bool AssinaturaValida(XmlElement assinado, string id)
        {
            var documento = new XmlDocument { PreserveWhitespace = true };
            documento.LoadXml(assinado.OuterXml);
            var assinatura = documento.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (assinatura.Count != 1 || id == "")
                return false;
            var xml = new SignedXml(documento);
            xml.LoadXml((XmlElement)assinatura[0]);
            var certificado = xml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(x => x.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
            // Passing true to CheckSignature checks only the signature value against that
            // certificate's key. The certificate's chain, validity period and issuer are not
            // checked, so a self-made certificate passes here, whereas SEFAZ also rejects
            // certificates that are expired or not issued under ICP-Brasil.
            return certificado != null && xml.SignedInfo.References.Cast<Reference>().All(r => r.Uri == "#" + id) && xml.CheckSignature(certificado, true);
        }

        /// <summary>
        /// 44 digits whose last is the modulo 11 check digit of the others (weights 2 to 9 from the right).
        /// </summary>
        private static bool ChaveValida(string chave)
        {
            if (chave?.Length != 44 || !chave.All(char.IsDigit))
                return false;
            var resto = chave.Substring(0, 43).Reverse().Select((c, i) => (c - '0') * (2 + i % 8)).Sum() % 11;
            return chave[43] - '0' == (resto < 2 ? 0 : 11 - resto);
        }

        public static byte[] Gzip(byte[] dados)
        {
            var saida = new MemoryStream();
            using (var gzip = new GZipStream(saida, CompressionLevel.Optimal, true))
                gzip.Write(dados);
            return saida.ToArray();
        }

        /// <summary>
        /// The reply's root with the fields every reply starts with.
        /// </summary>
        private static string Retorno(XmlElement pedido, string raiz, string versao, string cStat, string motivo, string resto) =>
            $"<{raiz} versao=\"{versao}\" xmlns=\"{Ns}\">{T("idLote", V(pedido, "idLote"))}{T("tpAmb", V(pedido, "tpAmb"))}{T("verAplic", VerAplic)}{T("cStat", cStat)}{T("xMotivo", motivo)}{resto}</{raiz}>";

        private static string NovoProtocolo(string orgao) => $"1{orgao ?? "91"}{DateTime.Now:yy}{++_contador:0000000000}";

        private static string Agora() => DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);

        /// <summary>
        /// An element with escaped text; nothing when there is no value.
        /// </summary>
        private static string T(string nome, string valor) => valor == null ? "" : $"<{nome}>{SecurityElement.Escape(valor)}</{nome}>";

        /// <summary>
        /// Text of the first element of that name in the NF-e namespace, or null.
        /// </summary>
        private static string V(XmlNode no, string nome) =>
            (no is XmlDocument d ? d.GetElementsByTagName(nome, Ns) : ((XmlElement)no).GetElementsByTagName(nome, Ns)).Cast<XmlNode>().FirstOrDefault()?.InnerText;
    }
}
