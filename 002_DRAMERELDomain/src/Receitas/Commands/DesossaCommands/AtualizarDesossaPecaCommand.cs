/*
 * Update variant of InserirDesossaPecaCommand with the same constructor and fields;
 * DesossaCommandHandler sends it to its own handler, which reconciles the stored cuts.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class AtualizarDesossaPecaCommand : InserirDesossaPecaCommand
    {
        public AtualizarDesossaPecaCommand(Guid id, string nomePeca, Guid produtoId)
            : base(id, nomePeca, produtoId)
        {
        }
    }
}
