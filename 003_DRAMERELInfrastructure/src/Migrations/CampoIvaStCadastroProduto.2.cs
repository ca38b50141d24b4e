/*
 * Adds a required numeric IvaSt column to the CadastroProdutoImportacoes table, and Down drops it
 * again so the migration can be rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240830145421_CampoIvaStCadastroProduto")]
    public partial class CampoIvaStCadastroProduto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0 because the column is non-nullable and needs a value on tables
            // that already hold data.
            migrationBuilder.AddColumn<decimal>(
                name: "IvaSt",
                table: "CadastroProdutoImportacoes",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored IvaSt values, and running Up again brings
            // back zeros.
            migrationBuilder.DropColumn(
                name: "IvaSt",
                table: "CadastroProdutoImportacoes");
        }
    }
}
