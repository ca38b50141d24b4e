using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231213150327_CampoImagemCadastroProduto")]
    public partial class CampoImagemCadastroProduto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Pictures of products and product groups, stored as binary data; nullable, so existing
            // rows have none.
            migrationBuilder.AddColumn<byte[]>(
                name: "Imagem",
                table: "Produto",
                type: "bytea",
                nullable: true);

            migrationBuilder.AddColumn<byte[]>(
                name: "Imagem",
                table: "ProdutoGrupo",
                type: "bytea",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Imagem",
                table: "ProdutoGrupo");

            migrationBuilder.DropColumn(
                name: "Imagem",
                table: "Produto");
        }
    }
}
