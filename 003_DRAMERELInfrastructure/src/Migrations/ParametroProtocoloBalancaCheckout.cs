/*
 * An Entity Framework Core migration that adds a required integer column ProtocoloBalancaCheckout
 * to the Estacao table in Up, and removes it again in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240802120749_ParametroProtocoloBalancaCheckout")]
    public partial class ParametroProtocoloBalancaCheckout : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of 0 is what fills it for rows that
            // already exist in Estacao when the column is added.
            migrationBuilder.AddColumn<int>(
                name: "ProtocoloBalancaCheckout",
                table: "Estacao",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so re-applying Up afterwards resets
            // every row to 0.
            migrationBuilder.DropColumn(
                name: "ProtocoloBalancaCheckout",
                table: "Estacao");
        }
    }
}
