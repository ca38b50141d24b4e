/*
 * Records the access key of an NF-e that a Fiscal refers to, one row per key, tied to the Fiscal
 * by FiscalId. The key string is stored as passed.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalReferenciaNFe : Entity
{
    protected FiscalReferenciaNFe() { }
    public FiscalReferenciaNFe(Guid id, Guid fiscalId, string chaveAcesso)
    {
        Id = id;
        FiscalId = fiscalId;
        ChaveAcesso = chaveAcesso;
    }

    public Guid FiscalId { get; private set; }
    public string ChaveAcesso { get; private set; }

    public virtual Fiscal? Fiscal { get; set; }
}
