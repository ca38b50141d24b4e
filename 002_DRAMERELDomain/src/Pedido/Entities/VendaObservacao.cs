/*
 * Free-text note for a whole sale, identified only by VendaId. There is no parameterless
 * constructor, so every instance needs both values.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaObservacao
    {
        public VendaObservacao(Guid vendaId, string observacao)
        {
            VendaId = vendaId;
            Observacao = observacao;
        }
        public Guid VendaId { get; private set; }
        public string Observacao { get; private set; }

        public virtual Venda Venda { get; set; }
    }
}
