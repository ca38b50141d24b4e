/*
 * Latest manifestation status per access key. The handler reads it by key, then either inserts a
 * new row or calls AtualizarStatus and saves the change.
 */
using DRAMEREL.Domain.Manifesto.Enums;

namespace DRAMEREL.Domain.Manifesto.Entities
{
    public class ManifestacaoUltimoStatus
    {
        public ManifestacaoUltimoStatus(string chaveAcesso, EManifestoStatusDocumento status)
        {
            ChaveAcesso = chaveAcesso;
            Status = status;
        }

        public string ChaveAcesso { get; private set; }
        public EManifestoStatusDocumento Status { get; private set; }

        public void AtualizarStatus(EManifestoStatusDocumento status)
        {
            Status = status;
        }
    }
}
