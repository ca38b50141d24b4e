/*
 * Represents a supplier tied to a Pessoa by PessoaId, with an optional FornecedorTipo and a
 * soft-delete flag. Its data is fixed at construction, except FornecedorTipoId, which has a public
 * setter. EhValido checks the object through FornecedorScope and stores the result.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Fornecedor : Entity
    {
        /// <summary>
        /// Protected, so outside code must use the full constructor, while derived types can still
        /// create an empty instance.
        /// </summary>
        protected Fornecedor() { }

        public Fornecedor(
            Guid id,
            Guid pessoaId,
            string observacao,
            Guid? fornecedorTipoId,
            bool eliminado)
        {
            Id = id;
            PessoaId = pessoaId;
            Observacao = observacao;
            FornecedorTipoId = fornecedorTipoId;
            Eliminado = eliminado;
        }

        #region Propriedades
        public Guid PessoaId { get; private set; }
        public string Observacao { get; private set; }
        /// <summary>
        /// Nullable, so a supplier may have no type. Its setter is public, unlike the other
        /// properties.
        /// </summary>
        public Guid? FornecedorTipoId { get; set; }
        public bool Eliminado { get; private set; }
        #endregion

        /// <summary>
        /// Soft delete: sets the flag only, keeps the record, and offers no method to clear it
        /// again.
        /// </summary>
        public void Eliminar()
        {
            Eliminado = true;
        }

        #region Entity Framework
        public virtual Pessoa Pessoa { get; set; }
        public virtual ICollection<Valores.Entities.Adquirente> Adquirentes { get; set; }
        public virtual ICollection<ControleCompra.Entities.CompraProdutoFornecedorCodigo> CompraProdutoFornecedorCodigos { get; set; }
        public virtual ICollection<FornecedorConfidencial> FornecedoresConfidenciais { get; set; }
        public virtual ICollection<FornecedorProduto> ProdutoFornecedores { get; set; }
        public virtual ICollection<Produto> Produtos { get; set; }
        public virtual ICollection<ControleCotacao.Entities.CotacaoFornecedor> Cotacoes { get; set; }
        public virtual FornecedorTipo FornecedorTipo { get; set; }
        #endregion Entity Framework

        #region Metodos
        /// <summary>
        /// Builds a new FornecedorScope on each call and overwrites ValidationResult with its
        /// outcome.
        /// </summary>
        public override bool EhValido()
        {
            ValidationResult = new FornecedorScope().Validate(this);
            return ValidationResult.IsValid;
        }
        #endregion Metodos
    }
}
