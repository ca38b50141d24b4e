/*
 * Registers as the handler for the insert, update and delete XML file events. Each Handle method
 * has an empty body, so receiving any of them triggers no action.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.BackupArquivo.Events.XmlArquivoEvents
{
    public class XmlArquivoEventHandler : IHandler<InserirXmlArquivoEvent>,
                                                    IHandler<AtualizarXmlArquivoEvent>,
                                                    IHandler<EliminarXmlArquivoEvent>
    {
        public void Handle(InserirXmlArquivoEvent message)
        {

        }

        public void Handle(AtualizarXmlArquivoEvent message)
        {

        }

        public void Handle(EliminarXmlArquivoEvent message)
        {

        }
    }
}
