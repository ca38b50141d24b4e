/*
 * Each tPag payment code gets a named member, and its Description attribute repeats the code with
 * two digits alongside its label. For example, Dinheiro is 1, which is written as "01".
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Payment form of a document, numbered as the tPag code written into the XML with two digits.
    /// PIX is the dynamic PIX code (17), PIXEstatico the static one (20).
    /// </summary>
    public enum EFormaPagamentoNota
    {
        [Description("01 - DINHEIRO")]
        Dinheiro = 1,
        [Description("02 - CHEQUE")]
        Cheque = 2,
        [Description("03 - CARTÃO DE CRÉDITO")]
        CartaoCredito = 3,
        [Description("04 - CARTÃO DE DÉBITO")]
        CartaoDebito = 4,
        [Description("05 - CRÉDITO LOJA")]
        CreditoLoja = 5,
        /// <summary>
        /// The numbering jumps from 5 to 10. Codes 6 to 9 have no member, so casting those numbers
        /// yields an unnamed value.
        /// </summary>
        [Description("10 - VALE ALIMENTAÇÃO")]
        ValeAlimentacao = 10,
        [Description("11 - VALE REFEIÇÃO")]
        ValeRefeicao = 11,
        [Description("12 - VALE PRESENTE")]
        ValePresente = 12,
        [Description("13 - VALE COMBUSTÍVEL")]
        ValeCombustivel = 13,
        [Description("14 - DUPLICATA MERCANTIL")]
        DuplicataMercantil = 14,
        [Description("15 - BOLETO BANCÁRIO")]
        Boleto = 15,
        [Description("16 - DEPÓSITO BANCÁRIO")]
        DepositoBancario = 16,
        [Description("17 - PAGAMENTO INSTANTÂNEO (PIX) - DINÂMICO")]
        PIX = 17,
        [Description("18 - TRANSFERÊNCIA BANCÁRIA, CARTEIRA DIGITAL")]
        TransferenciaBancaria = 18,
        [Description("19 - PROGRAMA DE FIDELIDADE, CASHBACK, CRÉDITO VIRTUAL")]
        ProgramaFidelidade = 19,
        [Description("20 - PAGAMENTO INSTANTÂNEO (PIX) - ESTÁTICO")]
        PIXEstatico = 20,
        /// <summary>
        /// This is code 21 and is separate from CreditoLoja (5), despite the similar label. Pick
        /// the member by the number it must carry.
        /// </summary>
        [Description("21 - CRÉDITO EM LOJA")]
        CreditoEmLoja = 21,
        [Description("22 - PAGAMENTO ELETRÔNICO NÃO INFORMADO")]
        PagamentoEletronicoNaoInformado = 22,
        /// <summary>
        /// Code 90 marks a document with no payment at all, which is different from 99 (Outros).
        /// </summary>
        [Description("90 - SEM PAGAMENTO")]
        SemPagamento = 90,
        [Description("99 - OUTROS")]
        Outros = 99
    }
}
