/*
 * Holds the closing of a cash-register opening: when it closed, a note, the change carried to the
 * next register and the reported amounts for cash, card, prazo, cheque and bank payments. It is
 * keyed to its opening by CaixaAberturaId and has its own Lancamento entry.
 */
using DRAMEREL.Domain.Global.Entities;
using System;


namespace DRAMEREL.Domain.CaixaDiario.Entities;

public class CaixaFechamento
{
    /// <summary>
    /// There is no parameterless constructor, so every value must be supplied at creation, and none
    /// of them is checked.
    /// </summary>
    public CaixaFechamento(Guid caixaAberturaId, Guid lancamentoId, DateTime dataFechamento,
        string observacao, decimal trocoProximoCaixa, decimal valorDinheiroInformado, decimal valorCartaoInformado,
        decimal valorPrazoInformado, decimal valorChequeInformado, decimal valorBancarioInformado)
    {
        CaixaAberturaId = caixaAberturaId;
        LancamentoId = lancamentoId;
        DataFechamento = dataFechamento;
        Observacao = observacao;
        TrocoProximoCaixa = trocoProximoCaixa;
        ValorDinheiroInformado = valorDinheiroInformado;
        ValorCartaoInformado = valorCartaoInformado;
        ValorPrazoInformado = valorPrazoInformado;
        ValorChequeInformado = valorChequeInformado;
        ValorBancarioInformado = valorBancarioInformado;
    }
    public Guid CaixaAberturaId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public DateTime DataFechamento { get; private set; }
    public string Observacao { get; private set; }
    public decimal ValorDinheiroInformado { get; private set; }
    public decimal ValorCartaoInformado { get; private set; }
    public decimal ValorPrazoInformado { get; private set; }
    public decimal ValorChequeInformado { get; private set; }
    public decimal ValorBancarioInformado { get; private set; }
    public decimal TrocoProximoCaixa { get; private set; }

    public virtual CaixaAbertura CaixaAbertura { get; set; }
    public virtual Lancamento Lancamento { get; set; }

}
