/*
 * Join row linking a cash-register opening to one Financeiro record by the two ids, with
 * navigation properties to both sides.
 */
using DRAMEREL.Domain.Valores.Entities;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Entities;
public class CaixaFinanceiro
{
    protected CaixaFinanceiro()
    {
    }

    public CaixaFinanceiro(Guid caixaAberturaId, Guid financeiroId)
    {
        CaixaAberturaId = caixaAberturaId;
        FinanceiroId = financeiroId;
    }

    public Guid CaixaAberturaId { get; private set; }
    public Guid FinanceiroId { get; private set; }

    public virtual CaixaAbertura CaixaAbertura { get; set; }
    public virtual Financeiro Financeiro { get; set; }
}
