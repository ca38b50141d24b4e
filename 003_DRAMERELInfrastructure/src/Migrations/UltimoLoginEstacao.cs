/*
 * Entity Framework Core migration that adds a nullable string column UltimoLogin to the Estacao
 * table and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200201201358_UltimoLoginEstacao")]
    public partial class UltimoLoginEstacao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in Estacao get null and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "UltimoLogin",
                table: "Estacao",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, and reapplying Up recreates it
            // empty.
            migrationBuilder.DropColumn(
                name: "UltimoLogin",
                table: "Estacao");
        }
    }
}
