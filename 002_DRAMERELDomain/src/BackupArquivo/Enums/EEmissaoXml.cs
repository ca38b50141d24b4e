/*
 * XML issuance origin, Propria or Terceiros, numbered from 1 so that 0 has no name.
 */
namespace DRAMEREL.Domain.BackupArquivo.Enums
{
    public enum EEmissaoXml
    {
        Propria = 1,
        Terceiros = 2
    }
}
