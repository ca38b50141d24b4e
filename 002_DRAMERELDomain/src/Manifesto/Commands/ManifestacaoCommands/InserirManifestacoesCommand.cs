/*
 * A batch of downloaded notes and events to record. Both lists start empty, so the handler can
 * loop over them even when the sender fills only one.
 */
using DRAMEREL.Domain.Core.Commands;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class InserirManifestacoesCommand : Command
    {
        public InserirManifestacoesCommand()
        {
            NFes = new List<ManifestacaoNFeCommand>();
            Eventos = new List<ManifestacaoEventoCommand>();
        }

        public List<ManifestacaoNFeCommand> NFes { get; set; }
        public List<ManifestacaoEventoCommand> Eventos { get; set; }
    }
}
