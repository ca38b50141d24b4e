/*
 * Entity Framework Core migration that adds a required decimal column DescontoPrecoEspecial to the
 * VendaItem table of the DRAMERELContext database, and removes it when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210205113040_DescontoPrecoEspecial")]
    public partial class DescontoPrecoEspecial : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 fills existing rows, so a non-nullable column can be added to a
            // table that already has data.
            migrationBuilder.AddColumn<decimal>(
                name: "DescontoPrecoEspecial",
                table: "VendaItem",
                nullable: false,
                defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values. Running Up again restores the column
            // with zeros only.
            migrationBuilder.DropColumn(
                name: "DescontoPrecoEspecial",
                table: "VendaItem");
        }
    }
}
