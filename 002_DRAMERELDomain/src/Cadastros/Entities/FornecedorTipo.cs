/*
 * Names a kind of supplier and carries a soft-delete flag. It is checked with FornecedorTipoScope,
 * and many Fornecedor records can reference it.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class FornecedorTipo : Entity
    {
        protected FornecedorTipo() { }
        public FornecedorTipo(
            Guid id,
            string nomeTipo, 
            bool eliminado)
        {
            Id = id;
            NomeTipo = nomeTipo;
            Eliminado = eliminado;
        }

        #region Propriedades
        /// <summary>
        /// Hides the inherited Id with a private setter that forwards to base.Id, so both names
        /// share one stored value. Only code inside this class can write it through this property.
        /// </summary>
        public new Guid Id { get => base.Id; private set => base.Id = value; }
        public string NomeTipo { get; private set; }
        public bool Eliminado { get; private set; }
        #endregion

        #region EntityFramework
        public virtual ICollection<Fornecedor> Fornecedores { get; set; }
        #endregion

        #region Métodos
        public override bool EhValido()
        {
            ValidationResult = new FornecedorTipoScope().Validate(this);
            return ValidationResult.IsValid;
        }
        /// <summary>
        /// Marks the type as deleted without removing it. No method here restores it.
        /// </summary>
        public void Eliminar()
        {
            Eliminado = true;
        }
        #endregion
    }
}
