/*
 * Abstract base for XML backup commands: it holds the shared fields, and derived constructors set
 * them through the protected setters.
 */
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands
{
    public abstract class BaseBackupArquivoXmlCommand : Command
    {
        public string ChaveAcesso { get; protected set; }

        public DateTime DataArquivo { get; protected set; }

        public byte EmpresaId { get; protected set; }

        public EEmissaoXml EmissaoXml { get; protected set; }

        /// <summary>
        /// Raw XML text; the handler compresses it before storing.
        /// </summary>
        public string ConteudoXml { get; protected set; }
    }
}
