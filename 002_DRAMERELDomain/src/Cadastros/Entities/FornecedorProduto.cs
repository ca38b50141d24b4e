/*
 * Pairs one product with one supplier by their Guids, with navigation properties to both ends. It
 * holds no Id or other data of its own.
 */
namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class FornecedorProduto
    {
        public FornecedorProduto(Guid produtoId, Guid fornecedorId)
        {
            ProdutoId = produtoId;
            FornecedorId = fornecedorId;
        }

        #region Propriedades
        public Guid ProdutoId { get; private set; }
        public Guid FornecedorId { get; private set; }
        #endregion

        #region Entity Framework
        public virtual Produto Produto { get; set; }
        public virtual Fornecedor Fornecedor { get; set; }
        #endregion
    }
}
