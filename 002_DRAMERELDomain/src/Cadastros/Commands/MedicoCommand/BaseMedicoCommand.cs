/*
 * Abstract base with the doctor fields shared by the insert and update commands, set through
 * protected setters.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.MedicoCommand
{
    public abstract class BaseMedicoCommand: Command
    {
        public PessoaCommand Pessoa { get; protected set; }
        public string CRM { get; protected set; }
        public string Observacao { get; protected set; }
    }

}
