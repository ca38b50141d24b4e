/*
 * Data-less event that derives from Event directly, not from BaseXmlArquivoEvent.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.BackupArquivo.Events.XmlArquivoEvents
{
    public class EliminarXmlArquivoEvent : Event
    {
        public EliminarXmlArquivoEvent()
        {
        }
    }
}
