using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144131_ProdutoFavorito")]
    public partial class ProdutoFavorito : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Favourite flag per company stock row, read by ProdutoRepository.ProcurarPorFavoritos.
            migrationBuilder.AddColumn<bool>(
                name: "Favorito",
                table: "ProdutosEstoques",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Favorito",
                table: "ProdutosEstoques");
        }
    }
}
