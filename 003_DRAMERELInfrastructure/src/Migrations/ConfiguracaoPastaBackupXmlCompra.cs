/*
 * Entity Framework Core migration that adds a nullable text column PastaBackupXmlCompra to Empresa
 * in Up and removes it in Down, so applying then reverting restores the prior schema.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220713180606_ConfiguracaoPastaBackupXmlCompra")]
    public partial class ConfiguracaoPastaBackupXmlCompra : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable means existing Empresa rows need no default value.
            migrationBuilder.AddColumn<string>(
                name: "PastaBackupXmlCompra",
                table: "Empresa",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored values are lost on rollback.
            migrationBuilder.DropColumn(
                name: "PastaBackupXmlCompra",
                table: "Empresa");
        }
    }
}
