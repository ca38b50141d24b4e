/*
 * Command recording one event against a fiscal document, identified by FiscalId, with the event
 * code, its sequence number, the event date and the event XML, all set once through the
 * constructor.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class InserirFiscalEventoCommand : Command
{
    public InserirFiscalEventoCommand(Guid fiscalId, string codigoEvento, int sequencial, DateTime data, string conteudoXml)
    {
        FiscalId = fiscalId;
        CodigoEvento = codigoEvento;
        Sequencial = sequencial;
        Data = data;
        ConteudoXml = conteudoXml;
    }

    public Guid FiscalId { get; private set; }
    public string CodigoEvento { get; private set; }
    public int Sequencial { get; private set; }
    public DateTime Data { get; private set; }
    public string ConteudoXml { get; private set; }
}
