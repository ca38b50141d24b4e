using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210426142531_ProdutoIngredientes")]
    public partial class ProdutoIngredientes : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "ProdutoIngredientes",
                columns: table => new
                {
                    ProdutoIngredienteId = table.Column<int>(type: "integer", nullable: false),
                    ProdutoProduzidoId = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoIngrediente", x => new { x.ProdutoProduzidoId, x.ProdutoIngredienteId });
                    table.ForeignKey(
                        name: "FK_ProdutoIngrediente_Produto_ProdutoIngredienteId",
                        column: x => x.ProdutoIngredienteId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProdutoIngrediente_Produto_ProdutoProduzidoId",
                        column: x => x.ProdutoProduzidoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
