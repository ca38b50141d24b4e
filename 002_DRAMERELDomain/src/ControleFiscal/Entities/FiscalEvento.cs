/*
 * Records one event on a Fiscal: its code, its sequence number, its date and its XML content. The
 * row is linked both to the Fiscal and to a Lancamento. Each value is set once by the constructor
 * and has only a private setter after that.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalEvento : Entity
{
    protected FiscalEvento() { }
    public FiscalEvento(Guid id, Guid fiscalId, Guid lancamentoId, string codigoEvento, int sequencial, DateTime data, string conteudoXml)
    {
        Id = id;
        FiscalId = fiscalId;
        LancamentoId = lancamentoId;
        CodigoEvento = codigoEvento;
        Sequencial = sequencial;
        Data = data;
        ConteudoXml = conteudoXml;
    }

    public Guid FiscalId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public string CodigoEvento { get; private set; }
    public int Sequencial { get; private set; }
    public DateTime Data { get; private set; }
    public string ConteudoXml { get; private set; }


    public virtual Fiscal? Fiscal { get; set; }
    public virtual Lancamento Lancamento { get; set; }
}
