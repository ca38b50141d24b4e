/*
 * Two storage contracts for backed-up XML: one for records looked up by access key or by the
 * filter fields of a RecuperarBackupArquivoXmlCommand, and one for the files themselves.
 */
using DRAMEREL.Domain.BackupArquivo.Entities;
using System.Collections.Generic;

namespace DRAMEREL.Domain.BackupArquivo.Repositories
{
    public interface IBackupArquivoXmlRepository
    {
        void Inserir(BackupArquivoXml xmlArquivo);
        void Atualizar(BackupArquivoXml xmlArquivo);
        void Eliminar(BackupArquivoXml xmlArquivo);
        BackupArquivoXml RecuperarPorChaveAcesso(string chaveAcesso);
        ICollection<BackupArquivoXml> RecuperarParametros(Commands.BackupArquivoXmlCommands.RecuperarBackupArquivoXmlCommand parametros);
    }

    public interface IXmlArquivoBackupRepository
    {
        /// <summary>
        /// Returns a folder path for a company identified by a byte id.
        /// </summary>
        string PastaBackupXmlCompra(byte empresaId);
        void SalvarXml(string chaveAcesso, string conteudoXml);
    }
}
