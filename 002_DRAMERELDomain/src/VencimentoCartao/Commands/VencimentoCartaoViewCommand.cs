/*
 * Flat view row for one card due-date entry. It holds the sale, Lancamento and FinanceiroValor
 * ids, the entry and due dates, the Parcela label, the acquirer id and supplier name, the brand id
 * and name, the NSU, the amount and the card type. The constructor fills every property, and each
 * one also keeps a public setter.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.VencimentoCartao.Commands
{
    public class VencimentoCartaoViewCommand
    {
        protected VencimentoCartaoViewCommand()
        {
        }

        public VencimentoCartaoViewCommand(Guid? vendaId, Guid lancamentoId, Guid financeiroValorId, DateTime dataLancamento, DateTime dataVencimento, string parcela, Guid adquirenteId, string nomeFornecedor, byte cartaoBanceiraId, string nomeBandeira, string nsu, decimal valor, ETipoCartao tipoCartao)
        {
            VendaId = vendaId;
            LancamentoId = lancamentoId;
            FinanceiroValorId = financeiroValorId;
            DataLancamento = dataLancamento;
            DataVencimento = dataVencimento;
            Parcela = parcela;
            AdquirenteId = adquirenteId;
            NomeFornecedor = nomeFornecedor;
            CartaoBanceiraId = cartaoBanceiraId;
            NomeBandeira = nomeBandeira;
            Nsu = nsu;
            Valor = valor;
            TipoCartao = tipoCartao;
        }

        /// <summary>
        /// This is the only nullable id, so a row may have no VendaId, while LancamentoId and
        /// FinanceiroValorId are always present.
        /// </summary>
        public Guid? VendaId { get; set; }
        public Guid LancamentoId { get; set; }
        public Guid FinanceiroValorId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public Guid AdquirenteId { get; set; }
        /// <summary>
        /// Parcela and Nsu are kept as strings, so they are carried as text rather than numbers.
        /// </summary>
        public string Parcela { get; set; }
        public string NomeFornecedor { get; set; }
        public string NomeBandeira { get; set; }
        public string Nsu { get; set; }
        public decimal Valor { get; set; }
        public ETipoCartao TipoCartao { get; set; }
        public byte CartaoBanceiraId { get; set; }
    }
}
