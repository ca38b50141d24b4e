/*
 * Ficha entity tied to a VendaItem by VendaItemId, with an integer Codigo and a Baixada flag that
 * Baixar can set to true; nothing here sets it back to false.
 */
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaItemFicha : Entity
    {
        protected VendaItemFicha()
        {

        }

        public VendaItemFicha(Guid id, Guid vendaItemId, int codigo, bool baixada)
        {
            Id = id;
            VendaItemId = vendaItemId;
            Codigo = codigo;
            Baixada = baixada;
        }

        public Guid VendaItemId { get; private set; }
        public int Codigo { get; private set; }
        public bool Baixada { get; private set; }

        public virtual VendaItem VendaItem { get; set; }

        /// <summary>
        /// Has no rules: every instance counts as valid.
        /// </summary>
        public override bool EhValido()
        {
            return true;
        }

        /// <summary>
        /// Internal, so only code in the same assembly can mark a ficha; calling it again changes
        /// nothing.
        /// </summary>
        internal void Baixar()
        {
            Baixada = true;
        }
    }
}
