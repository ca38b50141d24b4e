/*
 * Delete command carrying only the access key that the handler uses to find the record.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands
{
    public class EliminarBackupArquivoXmlCommand : Command
    { 
        public EliminarBackupArquivoXmlCommand(string chaveAcesso)
        {
            ChaveAcesso = chaveAcesso;
        }

        public string ChaveAcesso { get; private set; }
    }
}
