/*
 * Command to rename an existing stock-movement group, carrying the group id and the new name.
 */
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands
{ 
    public class AtualizarMovimentacaoEstoqueGrupoCommand : BaseMovimentacaoEstoqueGrupoCommand
    {
        public AtualizarMovimentacaoEstoqueGrupoCommand(Guid id, string nomeGrupo)
        {
            Id = id;
            NomeGrupo = nomeGrupo; 
        } 
    }
}
