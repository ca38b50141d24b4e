using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning restore CA1814

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class TabelasDesossas : Migration
    {
    }
}
