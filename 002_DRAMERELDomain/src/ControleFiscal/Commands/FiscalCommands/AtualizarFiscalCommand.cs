/*
 * Adds no members to BaseFiscalCommand, so it only exposes the inherited note data.
 */
namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public class AtualizarFiscalCommand : BaseFiscalCommand
    {
    }
}
