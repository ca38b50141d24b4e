/*
 * Immutable command that carries the executable's version string to the handler that records and
 * compares the stored system version.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Configuracao.Commands.InformacaoSistemaCommands
{
    public class AtualizarInformacaoSistemaCommand : Command
    {
        public AtualizarInformacaoSistemaCommand(string versaoExe)
        {
            VersaoExe = versaoExe;
        }

        public string VersaoExe { get; private set; }
    }
}
