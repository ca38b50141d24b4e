/*
 * Records one card payment against a FinanceiroValor: the acquirer means, card brand, card type,
 * installment text, transaction date, NSU, authorization code, order, TEF flag and queue id. Every
 * value is set once by the constructor, and the class has no other behaviour.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorCartao : Entity
    {
        protected FinanceiroValorCartao()
        {

        }

        /// <summary>
        /// The parameters put tef before idFila, while the properties list them the other way
        /// round. Callers passing by position must follow this parameter order.
        /// </summary>
        public FinanceiroValorCartao(Guid id, Guid financeiroValorId,
            Guid adquirenteMeioId, byte cartaoBandeiraId, ETipoCartao tipoCartao,
            string parcela, DateTime dataTransacao, string nsu, string codigoAutorizacao,
            byte ordem, bool tef, string idFila)
        {
            Id = id;
            FinanceiroValorId = financeiroValorId;
            AdquirenteMeioId = adquirenteMeioId;
            CartaoBandeiraId = cartaoBandeiraId;
            TipoCartao = tipoCartao;
            Parcela = parcela;
            DataTransacao = dataTransacao;
            Nsu = nsu;
            CodigoAutorizacao = codigoAutorizacao;
            Ordem = ordem;
            Tef = tef;
            IdFila = idFila;
        }

        public Guid FinanceiroValorId { get; private set; }
        public Guid AdquirenteMeioId { get; private set; }
        public byte CartaoBandeiraId { get; private set; }
        public ETipoCartao TipoCartao { get; private set; }
        /// <summary>
        /// Parcela is stored as free text, and this type does not check its format.
        /// </summary>
        public string Parcela { get; private set; }
        public DateTime DataTransacao { get; private set; }
        public string Nsu { get; private set; }
        public string CodigoAutorizacao { get; private set; }
        /// <summary>
        /// Ordem is a byte, so it holds 0 to 255.
        /// </summary>
        public byte Ordem { get; private set; }
        public string IdFila { get; private set; }
        public bool Tef { get; private set; }

        public virtual CartaoBandeira CartaoBandeira { get; set; }
        public virtual AdquirenteMeio AdquirenteMeio { get; set; }
        public virtual FinanceiroValor FinanceiroValor { get; set; }
    }

}
