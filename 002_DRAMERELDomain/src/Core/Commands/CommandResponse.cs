/*
 * Reports only whether a command succeeded, a value fixed at construction.
 */
namespace DRAMEREL.Domain.Core.Commands
{
    public class CommandResponse
    {
        public CommandResponse(bool success)
        {
            Success = success;
        }

        public bool Success { get; private set; }
    }
}
