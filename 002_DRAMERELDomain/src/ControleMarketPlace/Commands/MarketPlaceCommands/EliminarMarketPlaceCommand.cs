/*
 * A command that wraps one Guid, assigned once in the constructor, with a private setter that
 * blocks outside changes.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceCommands;

public class EliminarMarketPlaceCommand : Command
{
    public EliminarMarketPlaceCommand(Guid id)
    {
        Id = id;
    }

    public Guid Id { get; private set; }
}
