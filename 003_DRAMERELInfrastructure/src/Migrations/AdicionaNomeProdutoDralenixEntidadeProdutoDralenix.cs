using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201217144231_AdicionaNomeProdutoDralenixEntidadeProdutoDralenix")]
    public partial class AdicionaNomeProdutoDralenixEntidadeProdutoDralenix : Migration
    {
        /// <summary>
        /// The Dralenix product link keeps the product's name there (AdicionaPrecoProdutoDralenix drops
        /// it again).
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "NomeProdutoDralenix",
                table: "ProdutoDralenix",
                type: "character varying(150)",
                maxLength: 150,
                nullable: false,
                defaultValue: "");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "NomeProdutoDralenix",
                table: "ProdutoDralenix");
        }
    }
}
