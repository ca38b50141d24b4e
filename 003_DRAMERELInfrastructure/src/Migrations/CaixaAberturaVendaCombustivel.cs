/*
 * Adds a required boolean Combustivel column to CaixaAbertura, sets it true on every existing row,
 * and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CaixaAberturaVendaCombustivel : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "Combustivel",
                table: "CaixaAbertura",
                nullable: false,
                defaultValue: false);

            // Existing rows become true while later inserts take the false default; passing false
            // keeps this inside the migration transaction.
            migrationBuilder.Sql(@"UPDATE ""CaixaAbertura"" SET ""Combustivel"" = 'true'", false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping loses each row's value, so reapplying Up sets every row to true again.
            migrationBuilder.DropColumn(
                name: "Combustivel",
                table: "CaixaAbertura");
        }
    }
}
