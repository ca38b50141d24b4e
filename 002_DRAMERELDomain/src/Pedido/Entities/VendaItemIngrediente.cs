/*
 * Entity recording that a VendaItem uses a given quantity of another Produto, identified by its
 * own Guid and linked through VendaItemId and ProdutoId.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaItemIngrediente : Entity
    {
        protected VendaItemIngrediente()
        {

        }

        public VendaItemIngrediente(Guid id, Guid vendaItemId, Guid produtoId, decimal quantidade)
        {
            Id = id;
            VendaItemId = vendaItemId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
        }

        public Guid VendaItemId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }

        public virtual VendaItem VendaItem { get; set; }
        public virtual Produto Produto { get; set; }

        /// <summary>
        /// Always returns true, so no quantity or link checks run for ingredients.
        /// </summary>
        public override bool EhValido()
        {
            return true;
        }
    }
}
