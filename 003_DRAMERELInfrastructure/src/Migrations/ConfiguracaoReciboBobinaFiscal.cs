/*
 * Schema migration that adds a required boolean column ReciboImpressoBobinaFiscal to the Estacao
 * table and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoReciboBobinaFiscal : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills rows that already exist, so the non-null column can be added
            // without failing on them.
            migrationBuilder.AddColumn<bool>(
                name: "ReciboImpressoBobinaFiscal",
                table: "Estacao",
                type: "boolean",
                nullable: false,
                defaultValue: false
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, and reapplying Up sets every row
            // back to false.
            migrationBuilder.DropColumn(
                name: "ReciboImpressoBobinaFiscal",
                table: "Estacao"
            );
        }
    }
}
