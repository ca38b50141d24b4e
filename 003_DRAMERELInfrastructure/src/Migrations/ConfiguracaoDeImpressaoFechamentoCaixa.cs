/*
 * EF Core schema migration that adds a required boolean column to the Empresa table, with Down
 * removing it so the two steps undo each other.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoDeImpressaoFechamentoCaixa : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of true fills every existing row
            // when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "ImprimirFechamentoCaixa",
                table: "Empresa",
                nullable: false,
                defaultValue: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so running Up again resets every row
            // to true.
            migrationBuilder.DropColumn(
                name: "ImprimirFechamentoCaixa",
                table: "Empresa");
        }
    }
}
