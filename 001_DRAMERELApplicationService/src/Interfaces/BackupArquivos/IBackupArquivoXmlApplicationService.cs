/*
 * Contract for stored XML file backups, where each record is identified by its access key string.
 */
using DRAMEREL.ApplicationService.ViewModels.BackupArquivos;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.BackupArquivos;

public interface IBackupArquivoXmlApplicationService
{
    void Inserir(BackupArquivoXmlViewModel backupArquivoXml);
    void Atualizar(BackupArquivoXmlViewModel backupArquivoXml);
    /// <summary>
    /// Deletion and lookup are keyed by chaveAcesso, not by an id.
    /// </summary>
    void Eliminar(string chaveAcesso);
    BackupArquivoXmlViewModel RecuperarPorChaveAcesso(string chaveAcesso);
    List<BackupArquivoXmlViewModel> BackupArquivosXml(RecuperarBackupArquivoXmlViewModel parametros);
}
