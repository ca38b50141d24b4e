/*
 * Adds a table that links a supplier's own product code to one of our products, with foreign keys
 * to Fornecedor and Produto and a unique index on supplier plus code. Down removes the table
 * again.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CompraProdutoFornecedorCodigo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "CompraProdutoFornecedorCodigo",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CodigoProdutoFornecedor = table.Column<string>(maxLength: 100, nullable: false),
                    FornecedorId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompraProdutoFornecedorCodigo", x => x.Id);
                    // Cascade delete: removing a supplier also removes every code row recorded for
                    // it.
                    table.ForeignKey(
                        name: "FK_CompraProdutoFornecedorCodigo_Fornecedor_FornecedorId",
                        column: x => x.FornecedorId,
                        principalTable: "Fornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Removing a product likewise deletes its supplier code rows.
                    table.ForeignKey(
                        name: "FK_CompraProdutoFornecedorCodigo_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_CompraProdutoFornecedorCodigo_ProdutoId",
                table: "CompraProdutoFornecedorCodigo",
                column: "ProdutoId");

            // Unique on the pair, so one supplier cannot register the same code twice, while two
            // suppliers may share a code. The name ends in "~" because it was cut to the
            // 63-character identifier limit set in the model.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProdutoFornecedorCodigo_FornecedorId_CodigoProdutoFor~",
                table: "CompraProdutoFornecedorCodigo",
                columns: new[] { "FornecedorId", "CodigoProdutoFornecedor" },
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its indexes and foreign keys, so no separate calls are
            // needed.
            migrationBuilder.DropTable(
                name: "CompraProdutoFornecedorCodigo");
        }
    }
}
