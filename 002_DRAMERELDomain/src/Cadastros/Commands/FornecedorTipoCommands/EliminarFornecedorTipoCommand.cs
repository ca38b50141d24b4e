/*
 * Command carrying one Guid, which only its constructor assigns because the Id setter is private.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorTipoCommands
{
    public class EliminarFornecedorTipoCommand : Command
    {
        public EliminarFornecedorTipoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
