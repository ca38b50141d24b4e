/*
 * Entity Framework Core migration that adds a non-nullable boolean Eliminado column to the Unidade
 * and ProdutoMarca tables in Up, and drops both columns in Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231127144143_FlagEliminadoMarcaUnidade")]
    public partial class FlagEliminadoMarcaUnidade : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable with a default of false, so every existing Unidade row
            // gets false when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "Eliminado",
                table: "Unidade",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // ProdutoMarca gets the same definition and default.
            migrationBuilder.AddColumn<bool>(
                name: "Eliminado",
                table: "ProdutoMarca",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any Eliminado values stored after Up ran.
            migrationBuilder.DropColumn(
                name: "Eliminado",
                table: "Unidade");

            migrationBuilder.DropColumn(
                name: "Eliminado",
                table: "ProdutoMarca");
        }
    }
}
