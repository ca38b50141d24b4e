/*
 * One payment line of a comanda pre-payment: species of value and amount, card fields, cheque
 * fields, due date and bank account. The constructor copies each argument into a property with a
 * private setter, and ComandaCommandHandler passes every one of them into a new
 * ComandaPrepagamento.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class ComandaPrepagamentoValorCommand
    {
        /// <summary>
        /// The ids, brand and due date are nullable and may be left empty. TipoCartao and
        /// CartaoParcelas are not nullable, so every line carries a value for them whatever its
        /// EspecieValor.
        /// </summary>
        public ComandaPrepagamentoValorCommand(EEspecieValor especieValor, decimal valor, Guid? carcaoAdquirenteMeioId, byte? cartaoBandeiraId, ETipoCartao tipoCartao, string cartaoNsu, byte cartaoParcelas, DateTime? dataVencimento, string chequeBanco, string chequeEmitente, string chequeCpf, string chequeNumero, Guid? bancoContaId)
        {
            EspecieValor = especieValor;
            Valor = valor;
            CarcaoAdquirenteMeioId = carcaoAdquirenteMeioId;
            CartaoBandeiraId = cartaoBandeiraId;
            TipoCartao = tipoCartao;
            CartaoNsu = cartaoNsu;
            CartaoParcelas = cartaoParcelas;
            DataVencimento = dataVencimento;
            ChequeBanco = chequeBanco;
            ChequeEmitente = chequeEmitente;
            ChequeCpf = chequeCpf;
            ChequeNumero = chequeNumero;
            BancoContaId = bancoContaId;
        }

        public EEspecieValor EspecieValor { get; private set; }
        public decimal Valor { get; private set; }
        public Guid? CarcaoAdquirenteMeioId { get; private set; }
        /// <summary>
        /// Brand id is a byte, unlike the Guid ids around it.
        /// </summary>
        public byte? CartaoBandeiraId { get; private set; }
        public ETipoCartao TipoCartao { get; private set; }
        public String CartaoNsu { get; private set; }
        public byte CartaoParcelas { get; private set; }
        public DateTime? DataVencimento { get; private set; }
        public String ChequeBanco { get; private set; }
        public String ChequeEmitente { get; private set; }
        public String ChequeCpf { get; private set; }
        public String ChequeNumero { get; private set; }
        public Guid? BancoContaId { get; private set; }
    }
}
