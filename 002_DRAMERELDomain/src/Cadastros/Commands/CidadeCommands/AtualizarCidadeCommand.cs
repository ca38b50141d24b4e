/*
 * Immutable command that carries the new data for updating one city, identified by its Guid id.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.CidadeCommands
{
    public class AtualizarCidadeCommand : BaseCidadeCommand
    {
        public AtualizarCidadeCommand(Guid id, string nomeCidade, string codigoIbge, string uf)
        {
            Id = id;
            NomeCidade = nomeCidade;
            CodigoIbge = codigoIbge;
            Uf = uf;
        }
    }
}
