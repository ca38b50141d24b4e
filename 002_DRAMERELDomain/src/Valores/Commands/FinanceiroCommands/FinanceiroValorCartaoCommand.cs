/*
 * Describes a card payment value: its kind is set to Cartao, and it carries acquirer, brand, card
 * type, NSU, authorization code, transaction date, instalment count and a TEF flag. Unlike the
 * bank and term values, the balance is passed in separately rather than copied from the amount.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class FinanceiroValorCartaoCommand : BaseFinanceiroValorCommand
    {
        public FinanceiroValorCartaoCommand(Guid id, Guid financeiroId, byte contaId, Guid contaGrupoId, DateTime dataVencimento, string numero, decimal valor, decimal saldo, Guid adquirenteMeioId, byte cartaoBandeiraId, ETipoCartao tipoCartao, string nsu, string codigoAutorizacao, DateTime? dataTransacao, byte parcelas, bool tef)
        {
            Id = id;
            FinanceiroId = financeiroId;
            ContaId = contaId;
            ContaGrupoId = contaGrupoId;
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
            Saldo = saldo;
            ContaEspecie = EEspecieConta.Cartao;
            AdquirenteMeioId = adquirenteMeioId;
            CartaoBandeiraId = cartaoBandeiraId;
            TipoCartao = tipoCartao;
            Nsu = nsu;
            CodigoAutorizacao = codigoAutorizacao;
            DataTransacao = dataTransacao;
            Parcelas = parcelas;
            Tef = tef;
        }

        public Guid AdquirenteMeioId { get; private set; }
        public byte CartaoBandeiraId { get; private set; }
        public ETipoCartao TipoCartao { get; private set; }
        public string Nsu { get; private set; }
        public string CodigoAutorizacao { get; private set; }
        public DateTime? DataTransacao { get; private set; }
        public DateTime DataVencimento { get; private set; }
        public byte Parcelas { get; private set; }
        public bool Tef { get; private set; }

        /// <summary>
        /// Adds the difference to Valor and then sets Saldo to the new Valor, discarding any
        /// earlier balance. For example, Valor 100 and Saldo 40 with a difference of 5 become Valor
        /// 105 and Saldo 105. A negative difference lowers both.
        /// </summary>
        public void AjustarValorDiferenca(decimal diferencaAcrescimo)
        {
            Valor = Valor + diferencaAcrescimo;
            Saldo = Valor;
        }
    }
}
