/*
 * Stores a model, a series, start and end numbers, a reason text and XML, tied to a Lancamento.
 * Unlike the other Fiscal entities in this folder that derive from Entity, it carries no FiscalId.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalInutilizacao : Entity
{
    protected FiscalInutilizacao() { }
    public FiscalInutilizacao(Guid id, Guid lancamentoId, string modelo, int serie, int numeroInicial, int numeroFinal, string motivo, string xml)
    {
        Id = id;
        LancamentoId = lancamentoId;
        Modelo = modelo;
        Serie = serie;
        NumeroInicial = numeroInicial;
        NumeroFinal = numeroFinal;
        Motivo = motivo;
        Xml = xml;
    }

    public Guid LancamentoId { get; private set; }
    public string? Modelo { get; private set; }
    public int Serie { get; private set; }
    /// <summary>
    /// Stored exactly as passed. Keeping NumeroInicial no greater than NumeroFinal is left to the
    /// caller.
    /// </summary>
    public int NumeroInicial { get; private set; }
    public int NumeroFinal { get; private set; }
    public string? Motivo { get; private set; }
    public string? Xml { get; private set; }

    public virtual Lancamento Lancamento { get; set; }
}
