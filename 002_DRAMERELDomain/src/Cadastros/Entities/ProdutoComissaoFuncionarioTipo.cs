/*
 * Stores the commission a product pays to one employee type, as a kind taken from ETipoComissao
 * plus a decimal value.
 */
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    /// <summary>
    /// Does not inherit Entity, so it has no Id of its own, no ValidationResult and no EhValido;
    /// nothing in this class checks its values.
    /// </summary>
    public class ProdutoComissaoFuncionarioTipo
    {
        protected ProdutoComissaoFuncionarioTipo()
        { }

        public ProdutoComissaoFuncionarioTipo(Guid produtoId, Guid funcionarioTipoId, ETipoComissao tipoComissao, decimal comissao)
        {
            ProdutoId = produtoId;
            FuncionarioTipoId = funcionarioTipoId;
            TipoComissao = tipoComissao;
            Comissao = comissao;
        }
        
        #region "Propriedades"
        public Guid ProdutoId { get; private set; }
        
        public Guid FuncionarioTipoId { get; private set; }
        
        public ETipoComissao TipoComissao { get; private set; }
        
        /// <summary>
        /// Stored exactly as passed, with no range check; how the number is read depends on
        /// TipoComissao.
        /// </summary>
        public decimal Comissao { get; private set; }
        #endregion "Propriedades"


        #region "Relacionamentos"
        
        public virtual Produto Produto { get; set; } = null!;

        public virtual FuncionarioTipo FuncionarioTipo { get; set; } = null!;
        #endregion "Relacionamentos"
    }
}
