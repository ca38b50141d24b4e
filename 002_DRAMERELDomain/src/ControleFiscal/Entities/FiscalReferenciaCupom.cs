/*
 * Records one cupom that a Fiscal refers to, identified by its Coo and NumeroEcf integers. There
 * is one row per referenced cupom, tied to the Fiscal by FiscalId.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.ControleFiscal.Entities;

public class FiscalReferenciaCupom : Entity
{
    protected FiscalReferenciaCupom() { }
    public FiscalReferenciaCupom(Guid id, Guid fiscalId, int coo, int numeroEcf)
    {
        Id = id;
        FiscalId = fiscalId;
        Coo = coo;
        NumeroEcf = numeroEcf;
    }

    public Guid FiscalId { get; private set; }
    public int Coo { get; private set; }
    public int NumeroEcf { get; private set; }

    public virtual Fiscal? Fiscal { get; set; }
}
