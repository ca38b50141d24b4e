/*
 * An EF Core migration that adds a non-nullable numeric PorcentagemDescontoMaximo column to both
 * the ProdutoGrupo and Produto tables, and drops both columns when rolled back.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ConfiguracaoPorcentagemDescontoMaximo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows already in the table are filled with the
            // default 0.
            migrationBuilder.AddColumn<decimal>(
                name: "PorcentagemDescontoMaximo",
                table: "ProdutoGrupo",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Produto gets the same column type and default, so both tables start at 0.
            migrationBuilder.AddColumn<decimal>(
                name: "PorcentagemDescontoMaximo",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any values stored in them since Up ran.
            migrationBuilder.DropColumn(
                name: "PorcentagemDescontoMaximo",
                table: "ProdutoGrupo");

            migrationBuilder.DropColumn(
                name: "PorcentagemDescontoMaximo",
                table: "Produto");
        }
    }
}
