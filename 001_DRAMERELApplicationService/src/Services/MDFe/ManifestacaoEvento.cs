/*
 * Holds one NF-e event read from an event document: the access key, event code, both timestamps
 * and, for codes 110111 and 110110, the justification or correction text. Any missing element
 * makes the constructor throw.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.MDFe
{
    public class ManifestacaoEvento
    {
        public ManifestacaoEvento(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            ChaveAcesso = doc.GetElementsByTagName("chNFe").Item(0).InnerText;
            DataHoraEvento = DateTime.Parse(doc.GetElementsByTagName("dhEvento").Item(0).InnerText);
            TipoEvento = doc.GetElementsByTagName("tpEvento").Item(0).InnerText;
            TextoCarta = "";
            // Other event codes leave TextoCarta empty.
            if (TipoEvento == "110111")//Cancelamento
                TextoCarta = doc.GetElementsByTagName("xJust").Item(0).InnerText;
            else if (TipoEvento == "110110")//Carta de correção
                TextoCarta = doc.GetElementsByTagName("xCorrecao").Item(0).InnerText;

            // Every event is recorded as an incoming note, whatever the XML contains.
            TipoNota = EFiscalTipoOperacao.Entrada;
            DataHoraAutorizacao = DateTime.Parse(doc.GetElementsByTagName("dhRegEvento").Item(0).InnerText);
        }

        public long NSU { get; set; }
        public string ChaveAcesso { get; set; }
        public DateTime DataHoraEvento { get; set; }
        public string TextoCarta { get; set; }
        public EFiscalTipoOperacao TipoNota { get; set; }
        public DateTime DataHoraAutorizacao { get; set; }
        public string TipoEvento { get; set; }
    }
}
