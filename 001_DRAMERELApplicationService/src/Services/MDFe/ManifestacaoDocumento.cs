/*
 * Holds one NF-e listed by the distribution query, filled in one of two ways: from a summary
 * document through the constructor, or from a full processed NF-e through the XmlCompra setter.
 * ManifestoDestinatarioConsulta uses the constructor for resNFe content, and for nfeProc content
 * it passes an empty xml and then sets XmlCompra. The two paths read different elements and set
 * different situations.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Manifesto.Enums;
using System;
using System.Globalization;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.MDFe
{
    public class ManifestacaoDocumento
    {
        /// <summary>
        /// Reads the first occurrence of each tag anywhere in the summary; a missing tag makes
        /// Item(0) null and throws out of the constructor. An empty xml sets only TipoManifesto and
        /// leaves every other property at its default.
        /// </summary>
        public ManifestacaoDocumento(string Tipo, string xml)
        {
            TipoManifesto = Tipo;
            
            if (xml == "")
                return;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            ChaveAcesso = doc.GetElementsByTagName("chNFe").Item(0).InnerText;
            CNPJ = doc.GetElementsByTagName("CNPJ").Item(0).InnerText;
            // The issuer name is upper-cased here but kept as sent in the XmlCompra path.
            Emitente = doc.GetElementsByTagName("xNome").Item(0).InnerText.ToUpper();
            IE = doc.GetElementsByTagName("IE").Item(0).InnerText;
            DataEmissao = DateTime.Parse(doc.GetElementsByTagName("dhEmi").Item(0).InnerText);
            // tpNF and cSitNFe are cast straight to enums, so a number without a matching member
            // still becomes a value of that enum type.
            TipoNota = (EFiscalTipoOperacao)int.Parse(doc.GetElementsByTagName("tpNF").Item(0).InnerText);
            // The XML always writes '.' as the decimal point, so the total is read with the
            // invariant culture.
            TotalNota = decimal.Parse(doc.GetElementsByTagName("vNF").Item(0).InnerText, CultureInfo.InvariantCulture);
            DigestValue = doc.GetElementsByTagName("digVal").Item(0).InnerText;
            DataAutorizacao = DateTime.Parse(doc.GetElementsByTagName("dhRecbto").Item(0).InnerText);
            SituacaoNota = (EManifestoSituacaoNota)int.Parse(doc.GetElementsByTagName("cSitNFe").Item(0).InnerText);
            // Summaries start as not yet manifested.
            SituacaoManifesto = EManifestoStatusDocumento.SemManifesto;
        }

        private string _xmlCompra = "";
        /// <summary>
        /// Setting this parses a full NF-e and overwrites the key, issuer, dates, total and
        /// situations. On any failure, null input included, the stored XML becomes empty, but
        /// properties assigned before the failure keep their new values.
        /// </summary>
        public string XmlCompra
        {
            get
            {
                return _xmlCompra;
            }
            set
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    // NUL characters are turned into spaces before trimming, so embedded NULs do
                    // not stop LoadXml.
                    value = value.Replace('\0', ' ').Trim();
                    doc.LoadXml(value);
                    // The XML is stored before the field reads below; the catch clears it again if
                    // any of them fails.
                    _xmlCompra = value;
                    
                    foreach (XmlAttribute campo in doc.GetElementsByTagName("infNFe")[0].Attributes)
                    {
                        if (campo.Name.ToUpper() == "ID")
                        {
                            // Only the digits of the Id attribute are kept, with the attribute
                            // name matched case-insensitively. For example, "NFe" followed by the
                            // key yields the bare key.
                            ChaveAcesso = Include.Core.Helper.Strings.RetornaNumeros(campo.Value);
                            break;
                        }
                    }
                    // Only direct children of the first emit element are matched by name; elements
                    // nested inside a child group are not read.
                    foreach (XmlNode node in doc.GetElementsByTagName("emit")[0].ChildNodes)
                    {
                        switch (node.Name)
                        {
                            case "CNPJ":
                                CNPJ = node.InnerText;
                                break;
                            case "xNome":
                                Emitente = node.InnerText;
                                break;
                            case "IE":
                                IE = node.InnerText;
                                break;
                        }
                    }
                    
                    DataEmissao = DateTime.Parse(doc.GetElementsByTagName("dhEmi").Item(0).InnerText);
                    TipoNota = (EFiscalTipoOperacao)int.Parse(doc.GetElementsByTagName("tpNF").Item(0).InnerText);
                    TotalNota = decimal.Parse(doc.GetElementsByTagName("vNF").Item(0).InnerText, CultureInfo.InvariantCulture);
                    // The digest comes from the signature's DigestValue element, whereas the
                    // summary path reads digVal.
                    DigestValue = doc.GetElementsByTagName("DigestValue").Item(0).InnerText;
                    DataAutorizacao = DateTime.Parse(doc.GetElementsByTagName("dhRecbto").Item(0).InnerText);
                    SituacaoNota = EManifestoSituacaoNota.Autorizada;
                    // A full XML marks the note as authorized and the manifestation as
                    // OperacaoNaoRealizada.
                    SituacaoManifesto = EManifestoStatusDocumento.OperacaoNaoRealizada;
                }
                catch(Exception)
                {
                    _xmlCompra = "";
                }
            }
        }
        public string TipoManifesto { get; set; }
        public long NSU { get; set; }

        private string _chaveAcesso = "";
        public string ChaveAcesso 
        {
            get
            {
                return _chaveAcesso;
            }
            set
            {
                _chaveAcesso = value;
            }
        }

        private string _cnpj = "";
        public string CNPJ 
        {
            get
            {
                return _cnpj;
            }
            set
            {
                _cnpj = value;
            }
        }

        private string _cpf = "";
        public string CPF 
        {
            get
            {
                return _cpf;
            }
            set
            {
                _cpf = value;
            }
        }

        public string CNPJ_CPF
        {
            get 
            {
                // Falls back to CPF only when CNPJ is exactly empty; a null CNPJ is returned as
                // null.
                return ((CNPJ == "") ? CPF : CNPJ);
            }
        }
        public string Emitente { get; set; }
        public string IE { get; set; }
        public DateTime DataEmissao { get; set; }
        public EFiscalTipoOperacao TipoNota { get; set; }
        public decimal TotalNota { get; set; }
        public string DigestValue { get; set; }
        public DateTime DataAutorizacao { get; set; }
        public EManifestoSituacaoNota SituacaoNota { get; set; }
        public EManifestoStatusDocumento SituacaoManifesto { get; set; }        
    }
}
