/*
 * Undoes the ReceitaOptica migration by dropping two tables and removing one column from the
 * ProdutoGrupo table.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations;

public partial class ReceitaOptica : Migration
{
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable("VendaItemReceitaOptica");

        migrationBuilder.DropTable("Medico");

        // Arguments are the column name, then the table, so this removes column ReceitaOptica from
        // ProdutoGrupo.
        migrationBuilder.DropColumn("ReceitaOptica", "ProdutoGrupo");
    }
}
