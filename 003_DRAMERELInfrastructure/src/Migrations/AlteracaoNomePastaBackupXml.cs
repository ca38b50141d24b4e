using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AlteracaoNomePastaBackupXml : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old column is dropped and a new one added, so existing folder values are not
            // carried over to PastaBackupXml.
            migrationBuilder.DropColumn(
                name: "PastaBackupXmlCompra",
                table: "Empresa");

            // Nullable, so existing Empresa rows receive null here.
            migrationBuilder.AddColumn<string>(
                name: "PastaBackupXml",
                table: "Empresa",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PastaBackupXml",
                table: "Empresa");

            // Restores the column empty; values held in PastaBackupXml are discarded by the drop
            // above.
            migrationBuilder.AddColumn<string>(
                name: "PastaBackupXmlCompra",
                table: "Empresa",
                type: "text",
                nullable: true);
        }
    }
}
