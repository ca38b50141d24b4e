/*
 * Wraps one Guid in a Command subclass.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands;

public class EliminarMovimentacaoEstoqueGrupoCommand : Command
{
    public EliminarMovimentacaoEstoqueGrupoCommand(Guid id)
    {
        Id = id;
    }
    /// <summary>
    /// Public setter lets callers replace the Guid after construction.
    /// </summary>
    public Guid Id { get; set; }
}
