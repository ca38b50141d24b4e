/*
 * Abstract, data-less base shared by the insert and update XML file events.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.BackupArquivo.Events.XmlArquivoEvents
{
    public abstract class BaseXmlArquivoEvent : Event
    {
        protected BaseXmlArquivoEvent()
        {
        }
    }
}
