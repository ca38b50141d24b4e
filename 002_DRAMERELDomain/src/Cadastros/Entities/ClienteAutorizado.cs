/*
 * Records one name authorized under a Cliente, tied to it through ClienteId and the Cliente
 * navigation. The constructor stores the values without checks.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ClienteAutorizado : Entity
    {
        protected ClienteAutorizado() { }

        public ClienteAutorizado(Guid id, Guid clienteId, string nomeAutorizado)
        {
            Id = id;
            ClienteId = clienteId;
            NomeAutorizado = nomeAutorizado;
        }

        public Guid ClienteId { get; set; }
        public string NomeAutorizado { get; private set; }
        public virtual Cliente Cliente { get; set; }
    }
}
