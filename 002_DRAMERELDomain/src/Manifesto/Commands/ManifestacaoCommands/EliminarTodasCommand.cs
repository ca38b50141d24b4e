/*
 * A command with no data; its handler only calls the repository's EliminarTodas, with no
 * transaction or commit.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class EliminarTodasCommand : Command { }
}
