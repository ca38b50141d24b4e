/*
 * Command to create a stock-movement group with an id and name supplied by the caller.
 */
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands
{
    public class InserirMovimentacaoEstoqueGrupoCommand : BaseMovimentacaoEstoqueGrupoCommand
    {
        public InserirMovimentacaoEstoqueGrupoCommand(Guid id, string nomeGrupo)
        {
            Id = id;
            NomeGrupo = nomeGrupo; 
        } 
    }
}
