/*
 * Adds a required boolean column EditarPrecoOrcamento to the Empresa table through an Entity
 * Framework Core migration, and Down removes it again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240701190755_ParametroEditarPrecoOrcamento")]
    public partial class ParametroEditarPrecoOrcamento : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing Empresa rows need a value, and the
            // default of true fills them.
            migrationBuilder.AddColumn<bool>(
                name: "EditarPrecoOrcamento",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so reapplying Up resets every row to
            // true.
            migrationBuilder.DropColumn(
                name: "EditarPrecoOrcamento",
                table: "Empresa");
        }
    }
}
