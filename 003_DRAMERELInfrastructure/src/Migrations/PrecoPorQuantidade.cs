using System;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220803140627_PrecoPorQuantidade")]
    public partial class PrecoPorQuantidade : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Price by quantity range: from QuantidadeInicial to QuantidadeFinal a product sells at
            // its own cash and credit prices, per company.
            migrationBuilder.CreateTable(
                name: "ProdutoPrecoQuantidade",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    QuantidadeInicial = table.Column<decimal>(type: "numeric", nullable: false),
                    QuantidadeFinal = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoVista = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoPrazo = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoPrecoQuantidade", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProdutoPrecoQuantidade_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProdutoPrecoQuantidade_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoPrecoQuantidade_EmpresaId",
                table: "ProdutoPrecoQuantidade",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoPrecoQuantidade_ProdutoId",
                table: "ProdutoPrecoQuantidade",
                column: "ProdutoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ProdutoPrecoQuantidade");
        }
    }
}
