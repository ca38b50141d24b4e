using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class MarketPlace_Orcamento : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "OrcamentoItem");

            migrationBuilder.DropTable(
                name: "VendaMarketPlace");

            migrationBuilder.DropTable(
                name: "Orcamento");

            migrationBuilder.DropTable(
                name: "MarketPlace");
        }
    }
}
