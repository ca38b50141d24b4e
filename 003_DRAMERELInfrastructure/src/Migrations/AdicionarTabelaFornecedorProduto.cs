/*
 * Creates a join table linking products to suppliers and fills it from two sources: each product's
 * own supplier column and the suppliers seen in past purchases. Down removes the table again.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AdicionarTabelaFornecedorProduto : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "FornecedorProduto",
                columns: table => new
                {
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    FornecedorId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows each product-supplier pair only once, so the second
                    // insert must skip pairs the first one already added.
                    table.PrimaryKey("PK_FornecedorProduto", x => new { x.ProdutoId, x.FornecedorId });
                    // Cascade means deleting a supplier or a product also deletes its link rows.
                    table.ForeignKey(
                        name: "FK_FornecedorProduto_Fornecedor_FornecedorId",
                        column: x => x.FornecedorId,
                        principalTable: "Fornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FornecedorProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The primary key starts with ProdutoId, so this index serves lookups by supplier
            // alone.
            migrationBuilder.CreateIndex(
                name: "IX_FornecedorProduto_FornecedorId",
                table: "FornecedorProduto",
                column: "FornecedorId");

            // Products with a null supplier are skipped.
            migrationBuilder.Sql("INSERT INTO \"FornecedorProduto\" (\"ProdutoId\", \"FornecedorId\") SELECT \"Id\", \"FornecedorId\" FROM \"Produto\" Where NOT \"FornecedorId\" IS NULL");

            // Left join with IS NULL drops pairs already inserted above. DISTINCT collapses
            // repeats: product A bought three times from supplier F, with A's own supplier G,
            // yields one row (A,F).
            migrationBuilder.Sql("INSERT INTO \"FornecedorProduto\" (\"ProdutoId\", \"FornecedorId\") SELECT DISTINCT CP.\"ProdutoId\", F.\"Id\" FROM \"Compra\" AS C Inner Join \"CompraProduto\" AS CP On C.\"Id\" = CP.\"CompraId\" Inner Join \"Pessoa\" AS P On C.\"PessoaId\" = P.\"Id\" Inner Join \"Fornecedor\" AS F On P.\"Id\" = F.\"PessoaId\" Left Join \"Produto\" AS PR On CP.\"ProdutoId\" = PR.\"Id\" And PR.\"FornecedorId\" = F.\"Id\" Where PR.\"Id\" IS NULL");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the table is dropped. Produto.FornecedorId stays, but links that came from
            // purchases are lost.
            migrationBuilder.DropTable(
                name: "FornecedorProduto");
        }
    }
}
