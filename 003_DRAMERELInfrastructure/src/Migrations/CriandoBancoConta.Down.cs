/*
 * Reverts the CriandoBancoConta migration by dropping three tables, ContaBancoCarteira, ContaBanco
 * and ContaBancoTabela, in that order.
 */
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriandoBancoConta : Migration
    {
        /// <summary>
        /// EF Core calls this when the database is rolled back past this migration.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ContaBancoCarteira");

            migrationBuilder.DropTable(
                name: "ContaBanco");

            migrationBuilder.DropTable(
                name: "ContaBancoTabela");
        }
    }
}
