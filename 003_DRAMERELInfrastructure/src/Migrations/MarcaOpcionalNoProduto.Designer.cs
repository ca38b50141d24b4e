using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144129_MarcaOpcionalNoProduto")]
    public partial class MarcaOpcionalNoProduto : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The brand becomes optional: the required, cascading key is replaced by an optional
            // one that no longer deletes products with their brand.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_ProdutoMarca_ProdutoMarcaId",
                table: "Produto");

            migrationBuilder.AlterColumn<Guid>(
                name: "ProdutoMarcaId",
                table: "Produto",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uuid");

            migrationBuilder.AddForeignKey(
                name: "FK_Produto_ProdutoMarca_ProdutoMarcaId",
                table: "Produto",
                column: "ProdutoMarcaId",
                principalTable: "ProdutoMarca",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Fails while any product has no brand.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_ProdutoMarca_ProdutoMarcaId",
                table: "Produto");

            migrationBuilder.AlterColumn<Guid>(
                name: "ProdutoMarcaId",
                table: "Produto",
                type: "uuid",
                nullable: false,
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            migrationBuilder.AddForeignKey(
                name: "FK_Produto_ProdutoMarca_ProdutoMarcaId",
                table: "Produto",
                column: "ProdutoMarcaId",
                principalTable: "ProdutoMarca",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
