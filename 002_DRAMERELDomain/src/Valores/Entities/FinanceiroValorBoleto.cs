/*
 * Holds a bank slip's data for one FinanceiroValor: the bank account carteira it belongs to, its
 * NossoNumero and the remittance it was sent in.
 */
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorBoleto
    {
        protected FinanceiroValorBoleto()
        {

        }

        public FinanceiroValorBoleto(Guid fianceiroValorId, Guid contaBancoCarteiraId, int nossoNumero)
        {
            FinanceiroValorId = fianceiroValorId;
            ContaBancoCarteiraId = contaBancoCarteiraId;
            NossoNumero = nossoNumero;
        }

        public Guid FinanceiroValorId { get; private set; }
        public Guid ContaBancoCarteiraId { get; private set; }
        public int NossoNumero { get; private set; }
        /// <summary>
        /// Number of the remittance file the slip went to the bank in; 0 until it is sent.
        /// </summary>
        public int Remessa { get; private set; }

        public virtual ContaBancoCarteira ContaBancoCarteira { get; set; }
        public virtual FinanceiroValor FinanceiroValor { get; set; }

        /// <summary>
        /// Overwrites any earlier Remessa without a check, so calling it again moves the slip to
        /// the new remittance number.
        /// </summary>
        public void AtribuirRemessa(int remessa)
        {
            Remessa = remessa;
        }

    }
}
