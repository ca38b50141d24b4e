/*
 * Holds one marketing-referral entry that Clientes reference through IndicacaoMarketingId, with a
 * one-way Eliminado flag set by Eliminar. EhValido runs a new ClienteIndicacaoMarketingScope and
 * keeps its result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ClienteIndicacaoMarketing : Entity
    {
        /// <summary>
        /// Sole constructor, so every instance needs an Id and text; Eliminado starts false and
        /// Clientes stays null.
        /// </summary>
        public ClienteIndicacaoMarketing(Guid id, string indicacao)
        {
            Id = id;
            Indicacao = indicacao;
        }

        public string Indicacao { get; private set; }
        public bool Eliminado { get; private set; }
        public virtual ICollection<Cliente> Clientes { get; set; }

        public void Eliminar() => Eliminado = true;
        public override bool EhValido()
        {
            ClienteIndicacaoMarketingScope _scope = new();
            ValidationResult = _scope.Validate(this);
            return ValidationResult.IsValid;
        }
    }

}
