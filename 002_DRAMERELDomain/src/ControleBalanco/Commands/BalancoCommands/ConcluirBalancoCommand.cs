/*
 * Asks to conclude a balance, which the handler accepts only when the balance's status is Fechado.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands;

public class ConcluirBalancoCommand : Command
{
    public ConcluirBalancoCommand(Guid balancoId)
    {
        BalancoId = balancoId;
    }

    public Guid BalancoId { get; private set; }
}
