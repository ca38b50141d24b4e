/*
 * Entity Framework Core migration that adds a required decimal column Encerrante to
 * FilaAbastecimento and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220411142800_EncerranteFilaAbastecimento")]
    public partial class EncerranteFilaAbastecimento : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0 because the column is non-nullable; without a default, adding it
            // to a populated table would fail.
            migrationBuilder.AddColumn<decimal>(
                name: "Encerrante",
                table: "FilaAbastecimento",
                nullable: false,
                defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards all stored values, so rolling back and reapplying leaves every row
            // at 0.
            migrationBuilder.DropColumn(
                name: "Encerrante",
                table: "FilaAbastecimento");
        }
    }
}
