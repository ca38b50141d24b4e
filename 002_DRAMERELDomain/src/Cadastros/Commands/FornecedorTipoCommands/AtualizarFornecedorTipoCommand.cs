/*
 * Adds no members; its constructor passes id and nomeTipo straight to the
 * IncluirFornecedorTipoCommand constructor.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorTipoCommands
{
    public class AtualizarFornecedorTipoCommand : IncluirFornecedorTipoCommand
    {
        public AtualizarFornecedorTipoCommand(Guid id, string nomeTipo)
            : base(id, nomeTipo) { }
    }
}
