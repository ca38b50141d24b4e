using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250430201456_ParametroPedeCpfInicioVenda")]
    public partial class ParametroPedeCpfInicioVenda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // When on, the sale asks for the customer's CPF when its first item is entered.
            migrationBuilder.AddColumn<bool>(
                name: "PedeCpfPrimeiroItemVenda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PedeCpfPrimeiroItemVenda",
                table: "Empresa");
        }
    }
}
