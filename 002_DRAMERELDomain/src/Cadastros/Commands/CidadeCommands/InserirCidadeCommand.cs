/*
 * Insert command that sets the Id, NomeCidade, CodigoIbge and Uf it inherits from
 * BaseCidadeCommand.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.CidadeCommands
{
    public class InserirCidadeCommand : BaseCidadeCommand
    {
        public InserirCidadeCommand(Guid id, string nomeCidade, string codigoIbge, string uf)
        {
            Id = id;
            NomeCidade = nomeCidade;
            CodigoIbge = codigoIbge;
            Uf = uf;
        }
    }
}
