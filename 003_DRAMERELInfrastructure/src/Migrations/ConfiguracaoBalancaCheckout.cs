/*
 * Entity Framework Core migration that adds a required boolean BalancaCheckout column to the
 * Estacao table and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoBalancaCheckout : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the false default fills it for rows that already
            // exist.
            migrationBuilder.AddColumn<bool>(
                name: "BalancaCheckout",
                table: "Estacao",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in the column.
            migrationBuilder.DropColumn(
                name: "BalancaCheckout",
                table: "Estacao");
        }
    }
}
