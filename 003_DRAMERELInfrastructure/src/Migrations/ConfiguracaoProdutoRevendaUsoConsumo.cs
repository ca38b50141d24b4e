/*
 * Adds two non-nullable boolean columns to the ProdutosEstoques table and drops them again on
 * rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
	public partial class ConfiguracaoProdutoRevendaUsoConsumo : Migration
	{
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// Rows already in the table receive true, so every stored product counts as
			// ProdutoRevenda once the column exists.
			migrationBuilder.AddColumn<bool>(
				name: "ProdutoRevenda",
				table: "ProdutosEstoques",
				nullable: false,
				defaultValue: true);

			// Existing rows receive false here.
			migrationBuilder.AddColumn<bool>(
				name: "ProdutoUsoConsumo",
				table: "ProdutosEstoques",
				nullable: false,
				defaultValue: false);
		}

		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// Dropping discards any values held in both columns.
			migrationBuilder.DropColumn(
				name: "ProdutoRevenda",
				table: "ProdutosEstoques");

			migrationBuilder.DropColumn(
				name: "ProdutoUsoConsumo",
				table: "ProdutosEstoques");
		}
	}
}
