/*
 * Records an add-on for a product within one company, with a quantity and a price, and always
 * reports itself as valid.
 */
using System;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ProdutoAdicional : Entity
    {
        protected ProdutoAdicional()
        { }

        public ProdutoAdicional(Guid id, Guid produtoId, byte empresaId, decimal quantidade, decimal preco)
        {
            Id = id;
            ProdutoId = produtoId;
            EmpresaId = empresaId;
            Quantidade = quantidade;
            Preco = preco;
        }

        #region "Propriedades"
        public Guid ProdutoId { get; private set; }
        /// <summary>
        /// A byte, so only company ids from 0 to 255 fit here.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        #endregion "Propriedades"

        #region "Relacionamentos"
        public virtual Produto Produto { get; set; } = null!;

        public virtual Empresa Empresa { get; set; } = null!;
        #endregion "Relacionamentos"

        /// <summary>
        /// Always returns true: quantity and price are not checked, so zero or negative values
        /// pass.
        /// </summary>
        public override bool EhValido() => true;
    }
}
