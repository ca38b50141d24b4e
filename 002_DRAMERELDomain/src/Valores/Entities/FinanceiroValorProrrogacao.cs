/*
 * Records, under its own id, a FinanceiroValor, a posting and the earlier date kept in
 * DataAnterior. All values are fixed at construction.
 */
using DRAMEREL.Domain.Global.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Entities;

/// <summary>
/// FinanceiroValor reaches these records through its Prorrogacoes collection. This class has no
/// behaviour beyond storing them.
/// </summary>
public class FinanceiroValorProrrogacao
{
    protected FinanceiroValorProrrogacao()
    {

    }

    public FinanceiroValorProrrogacao(Guid id, Guid financeiroValorId, Guid lancamentoId, DateTime dataAnterior)
    {
        Id = id;
        FinanceiroValorId = financeiroValorId;
        LancamentoId = lancamentoId;
        DataAnterior = dataAnterior;
    }

    public Guid Id { get; private set; }
    public Guid FinanceiroValorId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public DateTime DataAnterior { get; private set; }

    public virtual Lancamento Lancamento { get; set; }
    public virtual FinanceiroValor FinanceiroValor { get; set; }
}
