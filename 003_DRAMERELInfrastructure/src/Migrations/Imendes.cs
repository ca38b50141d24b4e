/*
 * Rolls back the Imendes schema migration by dropping four Imendes tables through Entity Framework
 * Core's MigrationBuilder.
 */
#region

using Microsoft.EntityFrameworkCore.Migrations;

#endregion

namespace DRAMEREL.Infrastructure.Migrations {
    public partial class Imendes : Migration {
        /// <summary>
        /// Runs when this migration is reverted, removing each table by name.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) {
            migrationBuilder.DropTable("ImendesEnvioProdutoRetorno");

            migrationBuilder.DropTable("ImendesStatus");

            migrationBuilder.DropTable("ImendesEnvioProduto");

            migrationBuilder.DropTable("ImendesEnvio");
        }
    }
}
