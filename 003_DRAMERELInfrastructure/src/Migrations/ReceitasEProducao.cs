using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ReceitasEProducao : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Producao");

            migrationBuilder.DropTable(
                name: "ReceitaIngrediente");

            // Receita is dropped last, so any foreign keys to it from the two earlier tables are
            // already gone.
            migrationBuilder.DropTable(
                name: "Receita");
        }
    }
}
