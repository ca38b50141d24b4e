/*
 * Carries the list of manifestation ids that the handler loads and then deletes one by one, inside
 * a single transaction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class EliminarManifestacoesPorIdCommand : Command
    {
        public List<Guid> Ids { get; private set; }

        public EliminarManifestacoesPorIdCommand(List<Guid> ids)
        {
            Ids = ids;
        }
    }
}
