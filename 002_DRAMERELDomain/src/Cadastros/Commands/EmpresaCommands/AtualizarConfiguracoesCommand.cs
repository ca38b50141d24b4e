using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    /// <summary>
    /// Carries no data. Its type alone tells the handler which action to run.
    /// </summary>
    public class AtualizarConfiguracoesCommand : Command
    {
        public AtualizarConfiguracoesCommand()
        {
        }
    }
}
