/*
 * An Entity Framework Core migration that adds two required boolean columns to the Empresa table
 * and drops them again on rollback, with Up and Down mirroring each other.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240705140708_ParametrosImpressaoPedido")]
    public partial class ParametrosImpressaoPedido : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in Empresa need a value; the default of
            // true fills them when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "AssinaturaNoPedido",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: true);

            // Same pattern as above: existing rows start at true.
            migrationBuilder.AddColumn<bool>(
                name: "PedidoBobinaMenor",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it, and reapplying Up resets every
            // row to true.
            migrationBuilder.DropColumn(
                name: "AssinaturaNoPedido",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "PedidoBobinaMenor",
                table: "Empresa");
        }
    }
}
