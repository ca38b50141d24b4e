#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class LogAlteracoesCustos : Migration
    {
    }
}
