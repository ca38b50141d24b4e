/*
 * Reverts the Compra migration by dropping three tables, starting with the one whose name is
 * longest and ending with Compra.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Compra : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable("CompraProdutoTanque");

            migrationBuilder.DropTable("CompraProduto");

            // Compra is dropped last, after the two tables whose names build on it.
            migrationBuilder.DropTable("Compra");
        }
    }
}
