/*
 * Holds the result of querying an NFe by access key: its XML, protocol, cancellation flag and
 * authorization time, readable by callers but settable only inside the class.
 */
using System;
using System.Xml;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

namespace DRAMEREL.ApplicationService.Services.NFe
{
    public class ConsultaNFe
    {
        public ConsultaNFe(string chaveAcesso)
        {

        }

        public XmlDocument Xml { get; private set; }
        public string Protocolo { get; private set; }
        public bool Cancelada { get; private set; }
        public DateTime DataAutorizacao { get; private set; }
    }
}
