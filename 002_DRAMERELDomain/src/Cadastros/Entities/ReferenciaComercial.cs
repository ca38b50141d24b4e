/*
 * Commercial reference for a customer: a name tied to ClienteId, set in the constructor and
 * read-only afterwards.
 */
using DRAMEREL.Domain.Core.Validacao;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ReferenciaComercial : Entity
{
    public ReferenciaComercial(Guid id, Guid clienteId, string nomeReferencia)
    {
        Id = id;
        ClienteId = clienteId;
        NomeReferencia = nomeReferencia;
    }

    public Guid ClienteId { get; private set; }
    public string NomeReferencia { get; private set; }

    public virtual Cliente Cliente { get; set;  }
}
