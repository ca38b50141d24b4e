/*
 * Asks the handler to set the latest status for one access key. The stored status row is updated
 * if it exists; otherwise a new row is inserted.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Manifesto.Enums;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoAtualizarStatusCommand : Command
    {
        public ManifestacaoAtualizarStatusCommand(string chaveAcesso, EManifestoStatusDocumento status)
        {
            ChaveAcesso = chaveAcesso;
            Status = status;
        }

        public string ChaveAcesso { get; private set; }
        public EManifestoStatusDocumento Status { get; private set; }
    }
}
