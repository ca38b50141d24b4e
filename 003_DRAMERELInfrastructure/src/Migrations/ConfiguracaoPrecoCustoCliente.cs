using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144126_ConfiguracaoPrecoCustoCliente")]
    public partial class ConfiguracaoPrecoCustoCliente : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Customers flagged here buy at cost price (ClienteRepository.VenderPrecoCusto).
            migrationBuilder.AddColumn<bool>(
                name: "VenderPrecoCusto",
                table: "Cliente",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "VenderPrecoCusto",
                table: "Cliente");
        }
    }
}
