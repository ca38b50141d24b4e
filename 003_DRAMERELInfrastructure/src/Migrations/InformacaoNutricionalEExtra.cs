/*
 * Reverts an earlier schema change to the Produto table. It removes the two foreign keys, then the
 * two tables they point to, then the indexes and finally the columns that held the keys.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
	public partial class InformacaoNutricionalEExtra : Migration
	{
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// The foreign keys are dropped first, because a table cannot be dropped while a
			// constraint on Produto still references it.
			migrationBuilder.DropForeignKey(
				name: "FK_Produto_ProdutoInformacaoExtra_ProdutoInformacaoExtraId",
				table: "Produto");

			migrationBuilder.DropForeignKey(
				name: "FK_Produto_ProdutoInformacaoNutricional_ProdutoInformacaoNutri~",
				table: "Produto");

			migrationBuilder.DropTable(
				name: "ProdutoInformacaoExtra");

			migrationBuilder.DropTable(
				name: "ProdutoInformacaoNutricional");

			migrationBuilder.DropIndex(
				name: "IX_Produto_ProdutoInformacaoExtraId",
				table: "Produto");

			migrationBuilder.DropIndex(
				name: "IX_Produto_ProdutoInformacaoNutricionalId",
				table: "Produto");

			// The key columns are dropped last, after the constraints and indexes that use them
			// have been removed.
			migrationBuilder.DropColumn(
				name: "ProdutoInformacaoExtraId",
				table: "Produto");

			migrationBuilder.DropColumn(
				name: "ProdutoInformacaoNutricionalId",
				table: "Produto");
		}
	}
}
