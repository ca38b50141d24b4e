/*
 * Plain data holder with a group id and name, not derived from Command.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.MovimentacaoEstoqueGrupoCommands
{
    public class MovimentacaoEstoqueGrupoBuscarCommand
    {
        public MovimentacaoEstoqueGrupoBuscarCommand(Guid id, string nomeGrupo)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
        }

        public Guid Id { get; private set; }
        public string NomeGrupo { get; private set; }
    }
}
