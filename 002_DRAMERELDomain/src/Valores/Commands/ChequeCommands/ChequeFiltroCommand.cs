/*
 * Carries the criteria for a cheque search: company, an optional cash-register opening, the filter
 * kind, launch and due date ranges, bank, cheque number, issuer, a single due date and an amount.
 * The constructor normalizes the bank code and cheque number with Strings.FormataTexto to fixed
 * widths, right-aligned with "0" as the fill. A null or empty value passes through unchanged.
 */
using Include.Core.Enums;
using Include.Core.Helper;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ChequeCommands
{
    public class ChequeFiltroCommand
    {
        public ChequeFiltroCommand(byte empresaId, Guid? caixaAberturaId, ETipoChequeFiltro tipo, DateTime? dataLancamentoInicial, DateTime? dataLancamentoFinal, DateTime? dataVencimentoInicial, DateTime? dataVencimentoFinal, string banco, string numeroCheque, string emitente, DateTime? dataVencimento, decimal valor)
        {
            EmpresaId = empresaId;
            CaixaAberturaId = caixaAberturaId;
            Tipo = tipo;
            DataLancamentoInicial = dataLancamentoInicial;
            DataLancamentoFinal = dataLancamentoFinal;
            DataVencimentoInicial = dataVencimentoInicial;
            DataVencimentoFinal = dataVencimentoFinal;
            // A null or empty bank skips the formatting. Otherwise FormataTexto is called with
            // width 3, right alignment and fill character "0".
            Banco = string.IsNullOrEmpty(banco) ? banco : Strings.FormataTexto(banco, 3, EAlinhamentoTexto.Direita, "0");
            // The cheque number is padded the same way, to the 10 characters it is stored with.
            NumeroCheque = string.IsNullOrEmpty(numeroCheque) ? numeroCheque : Strings.FormataTexto(numeroCheque, 10, EAlinhamentoTexto.Direita, "0");
            Emitente = emitente;
            DataVencimento = dataVencimento;
            Valor = valor;
        }

        public byte EmpresaId { get; private set; }
        public ETipoChequeFiltro Tipo { get; private set; }
        public Guid? CaixaAberturaId { get; private set; }
        public DateTime? DataLancamentoInicial { get; private set; }
        public DateTime? DataLancamentoFinal { get; private set; }
        public DateTime? DataVencimentoInicial { get; private set; }
        public DateTime? DataVencimentoFinal { get; private set; }
        public string Banco { get; private set; }
        public string NumeroCheque { get; private set; }
        /// <summary>
        /// Emitente alone has a public setter, so it can be changed after construction; every other
        /// criterion is fixed by the constructor.
        /// </summary>
        public string Emitente { get; set; }
        public DateTime? DataVencimento { get; private set; }
        public decimal Valor { get; private set; }
    }
}
