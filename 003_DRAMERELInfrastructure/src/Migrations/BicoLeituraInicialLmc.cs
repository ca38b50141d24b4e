/*
 * Entity Framework Core migration that adds a required decimal LeituraInicialLmc column to table
 * Bico and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class BicoLeituraInicialLmc : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already in Bico get 0, because a non-null column needs a value for them.
            migrationBuilder.AddColumn<decimal>(
                name: "LeituraInicialLmc",
                table: "Bico",
                nullable: false,
                defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back loses the stored values, and reapplying Up brings every row back at 0.
            migrationBuilder.DropColumn(
                name: "LeituraInicialLmc",
                table: "Bico");
        }
    }
}
