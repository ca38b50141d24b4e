using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    internal partial class DRAMERELContextModelSnapshot : ModelSnapshot
    {
    }
}
