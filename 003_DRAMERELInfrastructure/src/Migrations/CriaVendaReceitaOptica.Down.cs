/*
 * Reverts the CriaVendaReceitaOptica migration by dropping the VendaReceitaOptica table, which
 * discards every row stored in it.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriaVendaReceitaOptica : Migration
    {
        /// <summary>
        /// EF Core runs this when the database is rolled back to a migration before this one.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "VendaReceitaOptica");
        }
    }
}
