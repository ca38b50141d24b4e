/*
 * Immutable pair of id and name for one commercial reference. The client handler uses the id to
 * decide whether the row is inserted, updated or removed.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class ReferenciaComercialCommand
    {       
        public ReferenciaComercialCommand(Guid id, string nomeReferencia)
        {
            Id = id;
            NomeReferencia = nomeReferencia;
        }

        public Guid Id { get; private set; }
        public string NomeReferencia { get; private set; }
    }
}
