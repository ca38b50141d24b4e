/*
 * A command type that only forwards an ANP code and description to BaseAnpCommand, adding no state
 * or behavior of its own.
 */
using System.Linq.Expressions;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Commands.AnpCommands
{
    public class AtualizarAnpCommand : BaseAnpCommand
    {
        public AtualizarAnpCommand(string codigoAnp, string descricao)
            : base(codigoAnp, descricao)
        {
        }
    }
}
