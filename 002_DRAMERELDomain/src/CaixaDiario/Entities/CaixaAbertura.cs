/*
 * Records one opening of a cash register: who opened it, when, and the Lancamento entry it belongs
 * to, plus its financial links, cheques and an optional closing. Both constructors start
 * CaixaFinanceiros as an empty list, so callers can add to it without a null check.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Entities;
using System;
using System.Collections.Generic;


namespace DRAMEREL.Domain.CaixaDiario.Entities;
public class CaixaAbertura : Entity
{
    protected CaixaAbertura()
    {
        CaixaFinanceiros = new List<CaixaFinanceiro>();
    }

    public CaixaAbertura(Guid id, Guid? caixaId, Guid lancamentoId, DateTime dataAbertura,
        Guid funcionarioId)
    {
        Id = id;
        LancamentoId = lancamentoId;
        // CaixaId is nullable, so an opening can exist without a register, and it is the only
        // scalar here with a public setter.
        CaixaId = caixaId;
        DataAbertura = dataAbertura;
        FuncionarioId = funcionarioId;
        CaixaFinanceiros = new List<CaixaFinanceiro>();
    }

    public Guid LancamentoId { get; private set; }
    public DateTime DataAbertura { get; private set; }
    public Guid FuncionarioId { get; private set; }
    public Guid? CaixaId { get; set; }
    public byte EmpresaId { get; private set; }

    public virtual Lancamento Lancamento { get; set; }
    public virtual Funcionario Funcionario { get; set; }
    public virtual ICollection<CaixaFinanceiro> CaixaFinanceiros { get; set; }
    public virtual CaixaFechamento CaixaFechamento { get; set; }
    public virtual ICollection<FinanceiroValorCheque> FinanceiroValorCheques { get; set; }
    public virtual Caixa Caixa { get; set; }

    /// <summary>
    /// These two mutators match the fields AtualizarCaixaAberturaCommand carries, and neither
    /// checks its argument.
    /// </summary>
    public void AlterarFuncionarioId(Guid funcionarioId)
    {
        FuncionarioId = funcionarioId;
    }

    public void AlterarDataAbertura(DateTime dataAbertura)
    {
        DataAbertura = dataAbertura;
    }
}
