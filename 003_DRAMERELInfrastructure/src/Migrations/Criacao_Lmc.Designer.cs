using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Criacao_Lmc : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "LmcEntrada");

            migrationBuilder.DropTable(
                name: "LmcLeitura");

            migrationBuilder.DropTable(
                name: "LmcTanqueEstoque");

            migrationBuilder.DropTable(
                name: "Lmc");

            migrationBuilder.DropTable(
                name: "LmcLivro");
        }
    }
}
