using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    /// <summary>
    /// Carries no data, and its handler does nothing.
    /// </summary>
    public class AtualizarStatusValorBancarioCommand : Command
    {
        public AtualizarStatusValorBancarioCommand()
        {
        }

    }
}
