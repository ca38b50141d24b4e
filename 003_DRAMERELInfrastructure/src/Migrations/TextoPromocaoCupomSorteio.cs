using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231212010324_TextoPromocaoCupomSorteio")]
    public partial class TextoPromocaoCupomSorteio : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Text printed on the raffle coupon next to ValorCupomSorteio and DataSorteio.
            migrationBuilder.AddColumn<string>(
                name: "TextoPromocaoSorteio",
                table: "Empresa",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TextoPromocaoSorteio",
                table: "Empresa");
        }
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
