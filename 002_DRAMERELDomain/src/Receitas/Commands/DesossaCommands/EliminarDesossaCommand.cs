/*
 * Asks for removal of a boning run by its lancamento id, which is also the Desossa record's key.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class EliminarDesossaCommand : Command
    {
        public EliminarDesossaCommand(Guid lancamentoId)
        {
            LancamentoId = lancamentoId;
        }

        public Guid LancamentoId { get; private set; }
    }
}
