/*
 * Adds a non-nullable decimal IvaST column to the ProdutosEstoques table when applied, and drops
 * it again when the migration is rolled back.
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
            // The default of 0 fills the new column on rows that already exist, so the NOT NULL
            // rule holds for them.
            migrationBuilder.AddColumn<decimal>(
                name: "IvaST",
                table: "ProdutosEstoques",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so applying Up again refills every
            // row with 0.
            migrationBuilder.DropColumn(
                name: "IvaST",
                table: "ProdutosEstoques");
        }
    }
}
