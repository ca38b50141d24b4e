/*
 * Batches several endpoint sets for insertion, and the constructor starts Urls as an empty list so
 * that Add works immediately.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class InserirFiscalUrlCommand : Command
{
    public InserirFiscalUrlCommand()
    {
        Urls = new List<FiscalUrlCommand>();
    }
    public List<FiscalUrlCommand> Urls { get; set; }
}
