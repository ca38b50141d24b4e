/*
 * Data-less event that derives from BaseXmlArquivoEvent.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.BackupArquivo.Events.XmlArquivoEvents
{
    public class AtualizarXmlArquivoEvent : BaseXmlArquivoEvent
    {
        public AtualizarXmlArquivoEvent()
        {
        }
    }
}
