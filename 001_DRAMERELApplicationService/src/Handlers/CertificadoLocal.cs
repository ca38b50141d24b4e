/*
 * Finds the digital certificate that the logged-in station configures for the current company in
 * the current user's personal store, checks it and signs XML elements with it. The Certificado
 * getter caches the certificate per company id. On a cache miss it runs a fixed sequence: look up
 * the serial number, set the smart-card PIN through AtribuiCertificado, run ValidarCertificado,
 * then check expiry. AssinarXml reads Certificado before signing, so signing goes through that
 * same path. _certificado and _chaveCertificado are the state these methods share, and any failed
 * check clears _certificado. Problems are reported through the MensagemErro and Aviso events
 * rather than thrown.
 */
using Include.Core.Helper;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.ComponentModel;
using System.Formats.Asn1;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace DRAMEREL.ApplicationService.Handlers
{
    public class CertificadoLocal
    {
        #region Codigo Fonte
        /// <summary>
        /// Cached certificate. AtribuiCertificado sets it, and ValidarCertificado or the expiry
        /// check in the getter set it back to null on any failure.
        /// </summary>
        X509Certificate2 _certificado;
        /// <summary>
        /// CNG key that has the PIN applied. When it is set, AssinarXml signs with it instead of
        /// Certificado.PrivateKey. It stays null when the password is empty or the key is not an
        /// RSACng.
        /// </summary>
        RSA _chaveCertificado;
        /// <summary>
        /// Platform-invoke declarations into advapi32 and crypt32, together with the native
        /// constant values passed to them.
        /// </summary>
        internal static class SafeNativeMethods
        {
            [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool CryptAcquireContext(
                    ref IntPtr hProv,
                    string containerName,
                    string providerName,
                    int providerType,
                    CryptContextFlags flags
                    );

            [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern bool CryptSetProvParam(
                    IntPtr hProv,
                    CryptParameter dwParam,
                    [In] byte[] pbData,
                    uint dwFlags
                    );

            [DllImport("CRYPT32.DLL", SetLastError = true)]
            internal static extern bool CertSetCertificateContextProperty(
                    IntPtr pCertContext,
                    CertificateProperty propertyId,
                    uint dwFlags,
                    IntPtr pvData
                    );

            /// <summary>
            /// Turns a false return from a native call into a Win32Exception carrying the thread's
            /// last error. This relies on SetLastError = true in the declarations above.
            /// </summary>
            public static void Execute(Func<bool> action)
            {
                if (!action())
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            internal enum CertificateProperty
            {
                None = 0,
                CryptoProviderHandle = 1
            }
            internal enum CryptContextFlags
            {
                None = 0,
                Silent = 64
            }
            internal enum CryptParameter
            {
                None = 0,
                KeyExchangePin = 32
            }
        }

        /// <summary>
        /// Company id that the cached certificate was loaded for. Its starting value of 255 forces
        /// a lookup on the first read, unless the company id is itself 255.
        /// </summary>
        private byte certificadoEmpresaId = 255;
        /// <summary>
        /// Returns null in four cases: no station, no certificate configured for the company, a
        /// failed check, or an exception. Every case except the missing station also raises
        /// MensagemErro.
        /// </summary>
        public X509Certificate2 Certificado
        {
            get
            {
                // This runs before the cache test, so switching the logged-in company drops the
                // certificate loaded for the previous one.
                if (certificadoEmpresaId != LoginCache.Empresa.Id)
                    _certificado = null;
                if (_certificado != null)
                    return _certificado;
                if (LoginCache.Estacao == null)
                    return null;
                // When several entries exist for the company, the first one is used.
                var certifEmpr = LoginCache.Estacao.Certificados.Where(x => x.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();
                if (certifEmpr is null || string.IsNullOrEmpty(certifEmpr.CertificadoSerialNumber))
                {
                    MensagemErro?.Invoke(new DomainNotification("Certificado", "A estação não tem um certificado configurado! Altere a configuração da estação indicando qual certificado utilizar."));
                    return null;
                }
                try
                {
                    // AtribuiCertificado fills _certificado, and ValidarCertificado may clear it
                    // again. The boolean result of ValidarCertificado is not used; the getter
                    // relies on the null check below instead.
                    AtribuiCertificado(certifEmpr.CertificadoSerialNumber, Strings.RetornaCampo(certifEmpr.CertificadoSenha));
                    ValidarCertificado();
                    // The id is recorded even when validation cleared _certificado. Because the
                    // cache test also needs _certificado to be non-null, a rejected certificate is
                    // looked up again on the next read.
                    certificadoEmpresaId = LoginCache.Empresa.Id;
                    if (_certificado is not null)
                    {
                        // The expiry date is rebuilt from the local-time string that
                        // X509Certificate2 gives.
                        DateTime testDate = DateTime.Parse(_certificado.GetExpirationDateString());
                        // Days truncates to whole days. For example, an expiry 10 days and some
                        // hours from today gives 10, which falls in the 0–30 window and raises an
                        // Aviso reading "expira em 10 dias".
                        var dias = testDate.Subtract(DateTime.Today).Days;
                        if (dias < 0)
                        {
                            MensagemErro?.Invoke(new DomainNotification("Certificado", "O Certificado informado venceu dia " + testDate.ToString("dd/MM/yyyy") + "!!!"));
                            _certificado = null;
                        }
                        else if (dias < 31)
                        {
                            Aviso?.Invoke("O Certificado informado expira em " + testDate.Subtract(DateTime.Today).Days + " dias!!!" + Strings.CrLf() + "Providencie o mais rápido possível um novo certificado para evitar problemas com a emissão de notas fiscais!");
                        }
                    }
                    return _certificado;
                }
                catch (Exception)
                {
                    MensagemErro?.Invoke(new DomainNotification("Certificado", "Não foi possível iniciar o certificado!"));
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens the CurrentUser personal store and takes the first certificate whose SerialNumber
        /// string matches exactly. The getter calls this only when _certificado is null, so if
        /// nothing matches it stays null and ValidarCertificado reports "não localizado".
        /// </summary>
        private void AtribuiCertificado(string certificadoSerialNumber, string certificadoSenha)
        {
            _chaveCertificado = null;
            var st = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            st.Open(OpenFlags.OpenExistingOnly);
            foreach (var cert in st.Certificates)
                if (cert.SerialNumber == certificadoSerialNumber)
                {
                    _certificado = cert;
                    break;
                }
            st.Close();
            // An empty password skips the PIN step entirely, and signing then falls back to
            // Certificado.PrivateKey.
            if (_certificado is not null && certificadoSenha != "")
            {
                var key = _certificado.GetRSAPrivateKey();
                RSACng rsaCng = key as RSACng;
                RSACryptoServiceProvider rsaProvider = key as RSACryptoServiceProvider;
                // Only a CNG key receives the PIN. Any other key object returned here is disposed,
                // and _chaveCertificado stays null.
                if (rsaCng != null)
                {
                    byte[] senha;
                    // The PIN goes to the provider as UTF-16 bytes ending in a zero character. A
                    // string that already ends in '\0' is encoded as is. Otherwise the buffer is
                    // two bytes longer than the text and its tail is left at zero: for "1234" that
                    // is 8 bytes plus 2 zero bytes, 10 in all.
                    if (certificadoSenha[certificadoSenha.Length - 1] == 0)
                        senha = Encoding.Unicode.GetBytes(certificadoSenha);
                    else
                    {
                        senha = new byte[Encoding.Unicode.GetByteCount(certificadoSenha) + 2];
                        Encoding.Unicode.GetBytes(certificadoSenha, 0, certificadoSenha.Length, senha, 0);
                    }
                    var prop = new CngProperty("SmartCardPin", senha, CngPropertyOptions.None);
                    rsaCng.Key.SetProperty(prop);
                    _chaveCertificado = rsaCng;
                }
                else
                    key?.Dispose();
            }
        }

        /// <summary>
        /// Checks the already assigned _certificado in this order: private key, version at least 3,
        /// key usage, CRL distribution point, CNPJ extension, expiry, then CNPJ base against the
        /// company. Only the first failure is reported. That failure also clears _certificado and
        /// returns false, so true means every check passed.
        /// </summary>
        public bool ValidarCertificado()
        {
            X509CnpjExtension extCNPJ = null;
            if (_certificado is null)
            {
                MensagemErro?.Invoke(new DomainNotification("Certificado", "Certificado não localizado!"));
                return false;
            }
            if (!_certificado.HasPrivateKey)
            {
                MensagemErro?.Invoke(new DomainNotification("Certificado", "Certificado '" + _certificado.Subject + "' não possui CHAVE PRIVADA."));
                _certificado = null;
            }
            else if (_certificado.Version < 3)
            {
                MensagemErro?.Invoke(new DomainNotification("Certificado", "A versão do certificado '" + _certificado.Subject + "' é menor que Versão 3."));
                _certificado = null;
            }
            else
            {
                bool IsKeyUsageAttribute = false;             //indica se a extensão do certificado: "possui finalidade assinatura digital e/ou não-repúdio digital"
                bool IsCrlPontosDistribuicaoAttribute = false;//indica se a extensão do certificado: "possui pontos de distribuição da lista de certificados revogados"
                var extensions = _certificado.Extensions.GetEnumerator();
                while (extensions.MoveNext())
                {
                    X509Extension extension = extensions.Current;
                    if (extension.Oid.Value == "2.5.29.19")
                    {
                        _ = ((X509BasicConstraintsExtension)extension).CertificateAuthority;
                    }
                    else if (extension.Oid.Value == "2.5.29.15")
                    {
                        // Any nonzero key-usage flag marks this as present.
                        IsKeyUsageAttribute = (((X509KeyUsageExtension)extension).KeyUsages != 0);
                    }
                    else if (extension.Oid.Value.Trim() == "2.5.29.31")
                    {
                        try
                        {
                            // The flag is only set when the constructor finds a URI in the
                            // extension. A throw is swallowed and leaves the flag false, which
                            // rejects the certificate below.
                            X509CrlDistribPointExtension ExtensionCrlDistribPoint = new X509CrlDistribPointExtension(extension);
                            IsCrlPontosDistribuicaoAttribute = true;
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                    else if (extension.Oid.Value.Trim() == "2.5.29.17")
                    {
                        try
                        {
                            // If no CNPJ can be read, extCNPJ stays null and the certificate is
                            // rejected below.
                            extCNPJ = new X509CnpjExtension(extension);
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
                if (!IsKeyUsageAttribute)
                {
                    MensagemErro?.Invoke(new DomainNotification("Certificado", "Certificado '" + _certificado.Subject + "' não possui finalidade de Assinatura Digital e/ou Não-Repúdio."));
                    _certificado = null;
                }
                else if (!IsCrlPontosDistribuicaoAttribute)
                {
                    MensagemErro?.Invoke(new DomainNotification("Certificado", "'" + _certificado.Subject + "' não possui pontos de distribuição da lista de certificados revogados."));
                    _certificado = null;
                }
                else if (extCNPJ is null)
                {
                    MensagemErro?.Invoke(new DomainNotification("Certificado", "'" + _certificado.Subject + "' não possui CNPJ (OID=2.16.76.1.3.3)."));
                    _certificado = null;
                }
            }
            if (_certificado is null)
                return false;
            // The date is compared with today at midnight. An expiry today at 15:00 gives
            // TotalDays 0.625 and passes, while an expiry at exactly midnight today or any earlier
            // time is rejected.
            DateTime testDate = DateTime.Parse(_certificado.GetExpirationDateString());
            if (testDate.Subtract(DateTime.Today).TotalDays <= 0)
            {
                MensagemErro?.Invoke(new DomainNotification("Certificaco", "O Certificado informado venceu dia " + testDate.ToString("dd/MM/yyyy") + "!!!"));
                _certificado = null;
                return false;
            }
            // Only the first 8 digits, the CNPJ base, are compared. A certificate with
            // 12345678000190 therefore matches a company whose document reduces to 12345678000271.
            // A company document with fewer than 8 digits throws here.
            var cnpjEmpresa = Strings.RetornaNumeros(LoginCache.Empresa.Pessoa.CpfCnpj.Documento);
            if (extCNPJ.Cnpj[..8] == cnpjEmpresa[..8])
            {
                return true;
            }
            else
            {
                MensagemErro?.Invoke(new DomainNotification("Certificado", "O CNPJ base do certificado digital (" + extCNPJ.Cnpj[..8] + ") difere do CNPJ base da empresa (" + cnpjEmpresa[..8] + ")!"));
                _certificado = null;
                return false;
            }
        }

        /// <summary>
        /// Reads the first URI of the distribution points from the extension's DER. An extension
        /// without one makes the constructor throw.
        /// </summary>
        public class X509CrlDistribPointExtension
        {
            /// <summary>
            /// Keeps Oid, Critical and RawData from the source extension. ValoresDer flattens
            /// nesting, so the URI taken is the first context-[6] primitive at any depth. When
            /// there is none, FirstOrDefault returns a default tuple whose null Texto triggers the
            /// throw.
            /// </summary>
            public X509CrlDistribPointExtension(X509Extension extension)
            {
                if (extension.Oid.Value.Trim() != "2.5.29.31")
                    throw new Exception("Extensão não é de Pontos de distribuição da lista de certificados revogados (OID=2.5.29.31)");
                this.Oid = extension.Oid;
                this.Critical = extension.Critical;
                this.RawData = extension.RawData;
                // The URI of a GeneralName is its context tag [6].
                this.CrlDistribPoint = ValoresDer(extension.RawData).FirstOrDefault(x => x.Tag == new Asn1Tag(TagClass.ContextSpecific, 6)).Texto
                    ?? throw new Exception("Extensão não possui Pontos de distribuição da lista de certificados revogados");
            }

            public Oid Oid { get; private set; }

            public string CrlDistribPoint { get; private set; }

            public byte[] RawData { get; private set; }

            public bool Critical { get; private set; }
        }

        /// <summary>
        /// Reads the 14 CNPJ digits from the subject alternative name's DER: the value that follows
        /// the otherName's OID 2.16.76.1.3.3.
        /// </summary>
        public class X509CnpjExtension
        {
            /// <summary>
            /// Because the DER is flattened, the value taken is the first primitive after the OID's
            /// dotted text. If the OID is absent, Skip(1).FirstOrDefault yields a default tuple
            /// with null Texto and the constructor throws. A longer value keeps only its first 14
            /// characters.
            /// </summary>
            public X509CnpjExtension(X509Extension extension)
            {
                if (extension.Oid.Value.Trim() != "2.5.29.17")
                    throw new Exception("Extensão não é de Nome Alternativo para a Entidade (OID=2.5.29.17)");
                this.Oid = extension.Oid;
                this.Critical = extension.Critical;
                this.RawData = extension.RawData;
                // OID do CNPJ no certificado ICP-Brasil; a value shorter than 14 characters throws.
                var CNPJ = ValoresDer(extension.RawData).SkipWhile(x => x.Texto != "2.16.76.1.3.3").Skip(1).FirstOrDefault().Texto
                    ?? throw new Exception("Extensão não possui CNPJ (OID=2.16.76.1.3.3)");
                this.Cnpj = CNPJ[..14];
            }

            public Oid Oid { get; private set; }

            public string Cnpj { get; private set; }

            public byte[] RawData { get; private set; }

            public bool Critical { get; private set; }
        }

        /// <summary>
        /// The primitive values of a DER structure in order, constructed ones opened: an OID as its
        /// dotted text, any other value as the ASCII text of its bytes.
        /// </summary>
        private static IEnumerable<(Asn1Tag Tag, string Texto)> ValoresDer(ReadOnlyMemory<byte> der)
        {
            // Parsing is lazy because of yield. Malformed DER therefore throws while the
            // constructors enumerate the sequence, which puts the failure inside their callers'
            // try blocks.
            var leitor = new AsnReader(der, AsnEncodingRules.DER);
            while (leitor.HasData)
            {
                // Tag and content are peeked before ReadEncodedValue advances past the whole
                // element. The full encoding is still needed by ReadObjectIdentifier, and the
                // content bytes are needed for recursion or ASCII text.
                var tag = leitor.PeekTag();
                var conteudo = leitor.PeekContentBytes();
                var codificado = leitor.ReadEncodedValue();
                foreach (var valor in tag.IsConstructed ? ValoresDer(conteudo)
                    : new[] { (tag, tag == Asn1Tag.ObjectIdentifier ? AsnDecoder.ReadObjectIdentifier(codificado.Span, AsnEncodingRules.DER, out _) : Encoding.ASCII.GetString(conteudo.Span)) })
                    yield return valor;
            }
        }

        /// <summary>
        /// For each element with the given tag name, the method does four things in order. It
        /// removes the first existing XML-DSig Signature under the element's parent. It signs the
        /// element with RSA-SHA1 and a SHA-1 digest. It embeds the certificate in KeyInfo. Finally
        /// it appends the new Signature as the parent's last child. The ref parameter is never
        /// reassigned.
        /// </summary>
        public bool AssinarXml(ref XmlDocument documento, string elemento = "infNFe")
        {
            if (Certificado == null)
            {
                MensagemErro?.Invoke(new DomainNotification("Certificado", "Certificado não configurado ou não instalado na estação de trabalho!"));
                return false;
            }

            documento.PreserveWhitespace = false;

            // coleciona todos elementos selecionados no parametro "elemento" do "documento", aqui pode ser infNFe ou infCanc ou outro..
            foreach (XmlNode node in documento.GetElementsByTagName(elemento))
            {
                // procura a tag <Signature> dentro do elemento pai
                XmlNodeList assinaturaLista = ((XmlElement)node.ParentNode).GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#");

                //Se na lista tiver algum elemento faz remoção do mesmo
                if (assinaturaLista.Count > 0)
                {
                    //remove o elemento que estava com assinatura incorreta
                    node.ParentNode.RemoveChild(assinaturaLista.Item(0));
                }

                // Cria objeto para assinar cliente
                SignedXml assinadoXML = new SignedXml(documento);

                //cria referencia com o documento xml que vão fazer as referencias pela w3
                Reference referencia = new Reference();


                // Carries the certificate's X509Data inside the Signature element.
                KeyInfo infoResumoCHave = new KeyInfo();

                // If no Id attribute is found, the reference keeps the empty Uri, which covers the
                // whole document.
                string sr_idReferencia = "";

                // The attribute name is matched in any letter case. If more than one matches, the
                // last one wins.
                foreach (XmlAttribute xmlAttr in node.Attributes)
                {
                    if (xmlAttr.Name.ToUpper() == "ID")
                    {
                        sr_idReferencia = xmlAttr.Value;
                    }
                }

                //condição para testar o atributo ID do xml
                if (sr_idReferencia != "")
                {
                    // SignedXml resolves "#value" to the element that carries that Id value.
                    referencia.Uri = "#" + sr_idReferencia;
                }
                else
                {
                    referencia.Uri = "";
                }

                // The enveloped transform keeps a Signature element that lies inside the
                // referenced content out of that content's own digest.
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                // Inclusive canonicalization without comments, applied to the referenced content
                // before digesting.
                referencia.AddTransform(new XmlDsigC14NTransform());


                //Definição do Metodo de assinatura
                assinadoXML.SignedInfo.SignatureMethod = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";

                // Inclusive canonicalization without comments, applied to SignedInfo before it is
                // signed.
                assinadoXML.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";


                //Atribuindo algoritmo de resumo escolhido para a referencia xml

                referencia.DigestMethod = "http://www.w3.org/2000/09/xmldsig#sha1";

                //atribuindo a assinatura configuração do certificado
                assinadoXML.SigningKey = _chaveCertificado ?? Certificado.PrivateKey;

                //faz a inserção da referencia no objeto assinadodoXML
                assinadoXML.AddReference(referencia);

                //adiciona os dados X509 do certificado às informações da chave
                infoResumoCHave.AddClause(new KeyInfoX509Data(Certificado));

                //atribui as informações da chave ao objeto assinado
                assinadoXML.KeyInfo = infoResumoCHave;

                //computando a assinatura
                assinadoXML.ComputeSignature();

                //a assinatura gerada é anexada ao elemento pai do node
                node.ParentNode.AppendChild(assinadoXML.GetXml());
            }
            // Returns true even when no element had the tag name and nothing was signed.
            return true;
        }

        #endregion

        /// <summary>
        /// The events are raised synchronously with the null-conditional operator. Without a
        /// subscriber, error notifications and expiry warnings are dropped silently.
        /// </summary>
        public delegate void NotificacaoDelegate(DomainNotification notification);
        public event NotificacaoDelegate MensagemErro;
        public delegate void AvisoDelegate(string aviso);
        public event AvisoDelegate Aviso;
    }
}
