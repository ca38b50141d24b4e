/*
 * Maps a DesossaPeca to one output product with a Porcentagem share. The piece id is fixed at
 * construction, while the product and the percentage stay publicly settable.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.Receitas.Entities
{
    public class DesossaPecaCorte
    {
        protected DesossaPecaCorte()
        {

        }

        public DesossaPecaCorte(Guid desossaPecaId, Guid produtoId, decimal porcentagem)
        {
            DesossaPecaId = desossaPecaId;
            ProdutoId = produtoId;
            Porcentagem = porcentagem;
        }

        public Guid DesossaPecaId { get; private set; }
        public Guid ProdutoId { get; set; }
        /// <summary>
        /// No range check is made here, so any decimal value is accepted.
        /// </summary>
        public decimal Porcentagem { get; set; }

        public virtual Produto Produto { get; set; }
        public virtual DesossaPeca DesossaPeca { get; set; }
    }
}
