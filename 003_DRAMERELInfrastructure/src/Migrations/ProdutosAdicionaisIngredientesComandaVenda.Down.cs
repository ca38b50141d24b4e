/*
 * Rolls the migration back by dropping five tables and then removing two columns from the Estacao
 * and Comanda tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ProdutosAdicionaisIngredientesComandaVenda : Migration
    {

        /// <summary>
        /// EF Core calls Down when the database is moved back to a migration earlier than this one.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table deletes all of its rows along with its structure.
            migrationBuilder.DropTable(
                name: "ComandaItemIngrediente");

            migrationBuilder.DropTable(
                name: "ComandaItemObservacao");

            migrationBuilder.DropTable(
                name: "ProdutoAdicional");

            migrationBuilder.DropTable(
                name: "VendaItemIngrediente");

            migrationBuilder.DropTable(
                name: "VendaItemObservacao");

            // Any values stored in these two columns are lost and are not restored by the
            // rollback.
            migrationBuilder.DropColumn(
                name: "ImpressoraCozinha",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "Observacao",
                table: "Comanda");
        }
    }
}
