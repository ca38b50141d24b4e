/*
 * Entity for one product line of a stock movement, holding quantity, unit price and total.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Movimentacao.Entities
{
    public class MovimentacaoProduto : Entity
    {
        protected MovimentacaoProduto()
        {

        }
        /// <summary>
        /// Total is stored exactly as passed and is not computed from quantidade and preco in this
        /// class.
        /// </summary>
        public MovimentacaoProduto(Guid id, Guid movimentacaoId, Guid produtoId, decimal quantidade, decimal preco, decimal total)
        {
            Id = id;
            MovimentacaoId = movimentacaoId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            Preco = preco;
            Total = total;
        }

        /// <summary>
        /// Key of the owning MovimentacaoEstoque, paired with the Movimentacao navigation below.
        /// </summary>
        public Guid MovimentacaoId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal Total { get; private set; }

        #region Relacionamento
        public virtual MovimentacaoEstoque Movimentacao { get; set; }
        public virtual Produto Produto { get; set; }
        #endregion
    }
}
