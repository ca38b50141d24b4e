/*
 * Represents one payment of a given ETipoPagamento and holds the detail object for that type. The
 * public constructor creates only the matching detail (Prazo, Cartao, Bancario or Cheque) and
 * leaves the rest null. Any other type gets no detail at all. Setting Valor raises AlterouValor so
 * subscribers learn of the new amount.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoViewModel
    {
        private decimal _valor;

        /// <summary>
        /// Leaves TipoPagamento at its default and every detail null, and only derived types can
        /// call it.
        /// </summary>
        protected PagamentoViewModel()
        {
        }

        public PagamentoViewModel(ETipoPagamento tipoPagamento)
        {
            TipoPagamento = tipoPagamento;
            switch (TipoPagamento)
            {
                case ETipoPagamento.Prazo:
                    Prazo = new PagamentoPrazoViewModel();
                    break;
                case ETipoPagamento.CartaoPos:
                // Both card types, Pos and Tef, share the single Cartao detail.
                case ETipoPagamento.CartaoTef:
                    Cartao = new PagamentoCartaoViewModel();
                    break;
                case ETipoPagamento.Deposito:
                    Bancario = new PagamentoBancarioViewModel();
                    break;
                case ETipoPagamento.Cheque:
                    Cheque = new PagamentoChequeViewModel();
                    break;
            }
        }

        public Guid FinanceiroValorId { get; set; }
        public ETipoPagamento TipoPagamento { get; protected set; }
        public PagamentoPrazoViewModel Prazo { get; set; }
        public PagamentoCartaoViewModel Cartao { get; set; }
        public PagamentoChequeViewModel Cheque { get; set; }
        public PagamentoBancarioViewModel Bancario { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor
        {
            get => _valor;
            set
            {
                // Fires on every assignment, even an unchanged value, and is skipped when nothing
                // is subscribed.
                _valor = value;
                AlterouValor?.Invoke();
            }
        }
        public delegate void AlterouValorEvent();
        public event AlterouValorEvent AlterouValor;
    }
}
