/*
 * Names a client category that Clientes reference through ClienteTipoId. EhValido runs a new
 * ClienteTipoScope and stores the outcome in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ClienteTipo : Entity
    {
        public ClienteTipo(Guid id, string nomeTipo)
        {
            Id = id;
            NomeTipo = nomeTipo;
        }

        public string NomeTipo { get; private set; }
        public bool Eliminado { get; private set; }
        public virtual ICollection<Cliente> Clientes { get; set; }

        public override bool EhValido()
        {
            ClienteTipoScope _scope = new();
            ValidationResult = _scope.Validate(this);
            return ValidationResult.IsValid;
        }
        /// <summary>
        /// Internal, so only code in the same assembly can flag a type; nothing here clears the
        /// flag.
        /// </summary>
        internal void Eliminar() => Eliminado = true;

    }
}
