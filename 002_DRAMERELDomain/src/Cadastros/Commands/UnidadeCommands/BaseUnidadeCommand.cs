/*
 * Shared fields for the unit messages. The protected setters are assigned by the subclass
 * constructors, and there is no validation here.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands
{
    public abstract class BaseUnidadeCommand : Command
    {
        public string Id { get; protected set; }
        public string Descricao { get; protected set; }
        public decimal FracaoUnitaria { get; protected set; }
    }
}
