/*
 * Holds a group id and name as search input; a plain holder that does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands
{
    public class ContaGrupoBuscarCommand
    {
        public ContaGrupoBuscarCommand(Guid id, string nomeGrupo)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
        }

        public Guid Id { get; private set; }
        public string NomeGrupo { get; private set; }
    }
}
