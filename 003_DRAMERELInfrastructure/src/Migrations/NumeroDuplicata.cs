/*
 * Adds an integer NumeroDuplicata column to FinanceiroValorDuplicata and two nullable text
 * columns, PromissoriaCnpj and PromissoriaNome, to Empresa, while Down drops those same three
 * columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class NumeroDuplicata : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is not nullable, so defaultValue 0 gives every existing row a value and
            // lets the NOT NULL column be added to a populated table.
            migrationBuilder.AddColumn<int>(
                name: "NumeroDuplicata",
                table: "FinanceiroValorDuplicata",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Nullable with no default, so existing Empresa rows simply hold null here.
            migrationBuilder.AddColumn<string>(
                name: "PromissoriaCnpj",
                table: "Empresa",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PromissoriaNome",
                table: "Empresa",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards the stored numbers; applying Up again refills existing rows with
            // 0.
            migrationBuilder.DropColumn(
                name: "NumeroDuplicata",
                table: "FinanceiroValorDuplicata");

            migrationBuilder.DropColumn(
                name: "PromissoriaCnpj",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "PromissoriaNome",
                table: "Empresa");
        }
    }
}
