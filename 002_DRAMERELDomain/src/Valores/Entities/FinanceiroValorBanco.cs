/*
 * Links a FinanceiroValor to a bank account with an EStatusBancario and a reconciliation id. After
 * construction, only the status can change, through AlterarStatus.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorBanco : Entity
    {
        protected FinanceiroValorBanco()
        {

        }

        public FinanceiroValorBanco(Guid id, Guid contaBancoId, EStatusBancario status, string idConciliacao)
        {
            Id = id;
            ContaBancoId = contaBancoId;
            Status = status;
            IdConciliacao = idConciliacao;
        }

        public Guid ContaBancoId { get; private set; }
        public EStatusBancario Status { get; private set; }
        public string IdConciliacao { get; private set; }

        public virtual FinanceiroValor FinanceiroValor { get; set; }
        public virtual ContaBanco ContaBanco { get; set; }

        /// <summary>
        /// Always reports valid, so no rule here rejects an empty IdConciliacao or an unset bank
        /// account.
        /// </summary>
        public override bool EhValido() => true;

        public void AlterarStatus(EStatusBancario status)
        {
            Status = status;
        }
    }

}
