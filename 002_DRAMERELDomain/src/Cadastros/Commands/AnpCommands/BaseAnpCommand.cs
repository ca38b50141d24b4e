/*
 * Abstract command base holding an ANP code and description, set once by the protected
 * constructor.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.AnpCommands
{
    public abstract class BaseAnpCommand : Command
    {      
        protected BaseAnpCommand(string codigoAnp, string descricao)
        {
            CodigoAnp = codigoAnp;
            Descricao = descricao;
        }

        public string CodigoAnp { get; private set; }
        public string Descricao { get; private set; }
    }
}
