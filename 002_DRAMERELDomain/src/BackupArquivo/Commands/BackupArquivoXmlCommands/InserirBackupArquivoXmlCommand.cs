/*
 * Command to insert or refresh one XML backup. The handler compresses ConteudoXml, saves a disk
 * copy, and inserts or updates by ChaveAcesso.
 */
using DRAMEREL.Domain.BackupArquivo.Enums;
using System;

namespace DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands
{
    public class InserirBackupArquivoXmlCommand : BaseBackupArquivoXmlCommand
    {
        public InserirBackupArquivoXmlCommand(
            string chaveAcesso, 
            DateTime dataArquivo, 
            byte empresaId, 
            EEmissaoXml emissaoXml, 
            string conteudoXml)
        {
            ChaveAcesso = chaveAcesso;
            DataArquivo = dataArquivo;
            EmpresaId = empresaId;
            EmissaoXml = emissaoXml;
            ConteudoXml = conteudoXml;
        }
    }
}
