/*
 * Reverts the ManifestacaoDestinatario migration by dropping three tables in a fixed order:
 * ManifestacaoEvento, then ManifestacaoNFe, and Manifestacao last.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ManifestacaoDestinatario : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "ManifestacaoEvento");

            migrationBuilder.DropTable(name: "ManifestacaoNFe");

            migrationBuilder.DropTable(name: "Manifestacao");
        }
    }
}
