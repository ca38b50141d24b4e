/*
 * Read-only set of city search values (id, name, UF and code) set once by the constructor; unlike
 * the other city commands, it does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.CidadeCommands 
{
    public class CidadeBuscarCommand
    {
        public CidadeBuscarCommand(Guid id, string nomeCidade, string uf, string codigoIbge)
        {
            Id = id;
            NomeCidade = nomeCidade;
            Uf = uf;
            CodigoIbge = codigoIbge;
        }

        public Guid Id { get; private set; }

        public string NomeCidade { get; private set; }

        public string Uf { get; private set; }

        public string CodigoIbge { get; private set; }
    }
}
