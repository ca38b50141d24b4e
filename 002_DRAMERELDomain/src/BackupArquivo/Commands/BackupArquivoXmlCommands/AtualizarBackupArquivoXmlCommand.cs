/*
 * Command that carries one XML backup's key, date, company, emission kind and raw content for the
 * update handler. Its constructor is protected, so only derived types can create it.
 */
using DRAMEREL.Domain.BackupArquivo.Enums;
using System;

namespace DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands
{
    public class AtualizarBackupArquivoXmlCommand : BaseBackupArquivoXmlCommand
    {
        protected AtualizarBackupArquivoXmlCommand(string chaveAcesso, DateTime dataArquivo, byte empresaId, EEmissaoXml emissaoXml, string conteudoXml)
        {
            ChaveAcesso = chaveAcesso;
            DataArquivo = dataArquivo;
            EmpresaId = empresaId;
            EmissaoXml = emissaoXml;
            ConteudoXml = conteudoXml;
        }
    }
}
