/*
 * Carries a session closing: a date, a note, and the five Informado amounts for cash, card, term,
 * cheque and bank, which the handler stores on the closing. It can also hold the opening of the
 * next session. When that opening is null, the handler closes without handing change over and
 * records 0 as the change.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class InserirCaixaFechamentoCommand : Command
    {
        public InserirCaixaFechamentoCommand(Guid caixaAberturaId, DateTime dataFechamento, string observacao, decimal valorDinheiroInformado, decimal valorCartaoInformado, decimal valorPrazoInformado, decimal valorChequeInformado, decimal valorBancarioInformado)
        {
            CaixaAberturaId = caixaAberturaId;
            DataFechamento = dataFechamento;
            Observacao = observacao;
            ValorDinheiroInformado = valorDinheiroInformado;
            ValorCartaoInformado = valorCartaoInformado;
            ValorPrazoInformado = valorPrazoInformado;
            ValorChequeInformado = valorChequeInformado;
            ValorBancarioInformado = valorBancarioInformado;
        }

        /// <summary>
        /// Has the same effect as setting NovoCaixaAbertura. Its SaldoAbertura becomes the change
        /// moved from the session being closed.
        /// </summary>
        public void NovaAbertura(InserirCaixaAberturaCommand abertura)
        {
            NovoCaixaAbertura = abertura;
        }

        public Guid CaixaAberturaId { get; private set; }
        public DateTime DataFechamento { get; private set; }
        public string Observacao { get; private set; }
        public decimal ValorDinheiroInformado { get; private set; }
        public decimal ValorCartaoInformado { get; private set; }
        public decimal ValorChequeInformado { get; private set; }
        public decimal ValorPrazoInformado { get; private set; }
        public decimal ValorBancarioInformado { get; private set; }
        /// <summary>
        /// The setter is public, so NovaAbertura is not the only way to attach the next opening.
        /// </summary>
        public InserirCaixaAberturaCommand NovoCaixaAbertura { get; set; }
    }
}
