/*
 * Abstract base holding the group id and name shared by the insert and update group commands.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands
{ 
    public abstract class BaseMovimentacaoEstoqueGrupoCommand : Command
    { 
        public Guid Id { get; protected set; }
        public string NomeGrupo { get; protected set; }
    } 
}
