/*
 * Adds a non-nullable boolean column to the Adquirente table when the migration is applied, and
 * removes it when rolled back; EF Core calls Up on apply and Down on revert.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220506175820_AdquirenteDetalharBandeiraFechamentoCaixa")]
    public partial class AdquirenteDetalharBandeiraFechamentoCaixa : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows receive false, so the NOT NULL constraint holds for them.
            migrationBuilder.AddColumn<bool>(
                name: "DetalharBandeiraFechamentoCaixa",
                table: "Adquirente",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards every value stored in this column.
            migrationBuilder.DropColumn(
                name: "DetalharBandeiraFechamentoCaixa",
                table: "Adquirente");
        }
    }
}
