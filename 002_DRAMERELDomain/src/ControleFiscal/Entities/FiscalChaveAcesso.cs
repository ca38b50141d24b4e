/*
 * Holds the access key, protocol, authorization date, digest value and batch protocol recorded for
 * one Fiscal under a batch number. The constructor accepts null for all five of those values.
 * Atualizar later replaces them in one call, while FiscalId and Lote keep the values they were
 * constructed with.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalChaveAcesso : Entity
{
    protected FiscalChaveAcesso() { }
    public FiscalChaveAcesso(Guid id, Guid fiscalId, int lote, string? loteProtocolo, string? chaveAcesso, string? protocolo, DateTime? dataAutorizacao, string? digestValue)
    {
        Id = id;
        FiscalId = fiscalId;
        Lote = lote;
        LoteProtocolo = loteProtocolo;
        ChaveAcesso = chaveAcesso;
        Protocolo = protocolo;
        DataAutorizacao = dataAutorizacao;
        DigestValue = digestValue;
    }

    public Guid FiscalId { get; private set; }
    public int Lote { get; private set; }
    public string? ChaveAcesso { get; private set; }
    public string? Protocolo { get; private set; }
    public DateTime? DataAutorizacao { get; private set; }
    public string? DigestValue { get; private set; }
    public string? LoteProtocolo { get; private set; }
    public virtual Fiscal? Fiscal { get; set; }

    /// <summary>
    /// Overwrites all five values at once, and every argument is non-nullable. To change only one
    /// of them, pass the current values back for the other four.
    /// </summary>
    public void Atualizar(string chaveAcesso, string protocolo, DateTime dataAutorizacao, string digestValue, string loteProtocolo)
    {
        ChaveAcesso = chaveAcesso;
        Protocolo = protocolo;
        DataAutorizacao = dataAutorizacao;
        DigestValue = digestValue;
        LoteProtocolo = loteProtocolo;
    }
}
