/*
 * Links a Pessoa to the Cobrador role by storing its PessoaId. The constructor sets only Id and
 * PessoaId, leaving Identificacao null.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Cobrador : Entity
    {
        public Cobrador(Guid id, Guid pessoaId)
        {
            Id = id;
            PessoaId = pessoaId;
        }
        
        public Guid PessoaId { get; private set; }
        public string? Identificacao { get; private set; }
        public virtual Pessoa Pessoa { get; set; }
    }
}
