using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

#pragma warning disable 219, 612, 618

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DesconsiderarTaxaQuandoInformadoFreteMarketplace : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "DesconsiderarTaxaQuandoInformadoFrete",
                table: "MarketPlace",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "DesconsiderarTaxaQuandoInformadoFrete",
                table: "MarketPlace");
        }
    }
}
