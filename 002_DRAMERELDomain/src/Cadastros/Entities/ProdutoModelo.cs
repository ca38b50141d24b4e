/*
 * Holds a product model name with a soft-delete flag. ProdutoModeloScope validates it, and it
 * lists the products that use it.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ProdutoModelo : Entity
    {
        protected ProdutoModelo()
        { }

        public ProdutoModelo(Guid id, string nomeModelo)
        {
            Id = id;
            NomeModelo = nomeModelo;
        }

        public string NomeModelo { get; private set; } = null!;

        public bool Eliminado { get; private set; }

        public override bool EhValido()
        {
            var validator = new ProdutoModeloScope();
            ValidationResult = validator.Validate(this);

            return ValidationResult.IsValid;
        }

        /// <summary>
        /// One-way: nothing here clears Eliminado, and the linked products are left untouched.
        /// </summary>
        public void Eliminar()
        {
            Eliminado = true;
        }

        public virtual ICollection<Produto>? Produtos { get; set; } = null!;
    }
}
