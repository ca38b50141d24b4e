using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231005165534_PagamentoDinheiroEnterVenda")]
    public partial class PagamentoDinheiroEnterVenda : Migration
    {
        /// <summary>
        /// Company setting that finishes a sale paid in cash with the Enter key; existing companies
        /// start with it off.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "FinalizarVendaComPagamentoDinheiroComEnter",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "FinalizarVendaComPagamentoDinheiroComEnter",
                table: "Empresa");
        }
    }
}
