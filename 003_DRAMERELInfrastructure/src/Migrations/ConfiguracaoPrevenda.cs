/*
 * Adds a required boolean Prevenda column to the Empresa table when applied, and removes it when
 * rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220525155820_ConfiguracaoPrevenda")]
    public partial class ConfiguracaoPrevenda : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills rows already in Empresa, because a non-nullable column
            // cannot be added to them without a value.
            migrationBuilder.AddColumn<bool>(
                name: "Prevenda",
                table: "Empresa",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column loses its stored values; applying Up again resets every row to
            // false.
            migrationBuilder.DropColumn("Prevenda", "Empresa");
        }
    }
}
