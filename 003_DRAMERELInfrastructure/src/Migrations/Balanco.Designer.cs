using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{


    public partial class Balanco : Migration
    {

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "BalancoConclusao");

            migrationBuilder.DropTable(
                name: "BalancoResultado");

            migrationBuilder.DropTable(
                name: "BalancoSecaoContagemOperacaoItem");

            migrationBuilder.DropTable(
                name: "BalancoSecaoContagemOperacao");

            migrationBuilder.DropTable(
                name: "BalancoSecaoContagem");

            migrationBuilder.DropTable(
                name: "BalancoSecao");

            migrationBuilder.DropTable(
                name: "Balanco");
        }
    }
}
