using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240207200245_ParametroEditarPrecoVendaItemVenda")]
    public partial class ParametroEditarPrecoVendaItemVenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Lets the sales screen edit an item's price; off for existing companies.
            migrationBuilder.AddColumn<bool>(
                name: "EditarPrecoTelaVenda",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "EditarPrecoTelaVenda",
                table: "Empresa");
        }
    }
}
