/*
 * Same shape as AtualizarAnpCommand: its constructor hands code and description unchanged to
 * BaseAnpCommand; only the type itself tells the two commands apart.
 */
using System.Linq.Expressions;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Commands.AnpCommands
{
    public class InserirAnpCommand : BaseAnpCommand
    {
        public InserirAnpCommand(string codigoAnp, string descricao) 
            : base(codigoAnp, descricao)
        {
        }
    }
}
