/*
 * Defines an employee type with a name and an active flag. FuncionarioTipoScope validates it, and
 * it is linked to the employees and per-type product commissions that refer to it.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class FuncionarioTipo : Entity
    {
        protected FuncionarioTipo()
        { }

        /// <summary>
        /// Every new type starts active. Desativar is the only method that changes Ativo, and it
        /// only turns it off, since nothing sets it back to true.
        /// </summary>
        public FuncionarioTipo(Guid id, string nomeTipo)
        {
            Id = id;
            NomeTipo = nomeTipo;
            Ativo = true;
        }

        #region "Propriedades"
        public string NomeTipo { get; private set; } = null!;
        public bool Ativo { get; private set; }
        #endregion "Propriedades"


        #region "Metodos"

        public void Desativar()
        {
            Ativo = false;
        }

        public override bool EhValido()
        {
            var validator = new FuncionarioTipoScope();
            ValidationResult = validator.Validate(this);

            return ValidationResult.IsValid;
        }

        #endregion "Metodos"

        #region "Relacionamentos"

        public virtual ICollection<Funcionario>? Funcionarios { get; set; } = null!;

        public virtual ICollection<ProdutoComissaoFuncionarioTipo>? ProdutosComissionadosPorFuncionarioTipo { get; set; } = null!;

        #endregion "Relacionamentos"
    }
}
