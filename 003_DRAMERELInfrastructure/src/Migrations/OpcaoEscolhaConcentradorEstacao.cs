/*
 * An Entity Framework Core migration that adds a required integer column Concentrador to the
 * Estacao table in Up and removes it in Down.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200229050405_OpcaoEscolhaConcentradorEstacao")]
    public partial class OpcaoEscolhaConcentradorEstacao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0, because a non-nullable column needs a value for them.
            migrationBuilder.AddColumn<int>(
                name: "Concentrador",
                table: "Estacao",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes any values already stored in this column.
            migrationBuilder.DropColumn(
                name: "Concentrador",
                table: "Estacao");
        }
    }
}
