/*
 * Adds five decimal total columns to the Lmc table and fills them from existing data, so current
 * rows start with real totals rather than zeros. Up first creates every column and then runs raw
 * SQL updates that sum the related stock, purchase and reading rows for each Lmc. Down drops the
 * same five columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210902115754_AdicionaColunasTotaisLmc")]
    public partial class AdicionaColunasTotaisLmc : Migration
    {
        /// <summary>
        /// The columns must exist before any SQL update runs. Each update joins a grouped subquery
        /// on LmcId, so an Lmc with no matching rows keeps the default 0.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Non-nullable with default 0, so existing rows get a value when the column is added.
            migrationBuilder.AddColumn<decimal>(
                name: "Afericao",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Compras",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "EstoqueAbertura",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Perca",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Vendas",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            // Sums EstoqueInicial across all LmcTanqueEstoque rows of the same Lmc.
            migrationBuilder.Sql("Update \"Lmc\" SET " +
                "\"EstoqueAbertura\" = LT.EstoqueInicial " +
                "FROM (Select \"LmcId\", Sum(\"EstoqueInicial\") As EstoqueInicial From \"LmcTanqueEstoque\" Group By \"LmcId\") AS LT " +
                "Where \"Lmc\".\"Id\" = LT.\"LmcId\"");

            // Compras totals the Quantidade of each CompraProduto linked through LmcCompraProduto.
            migrationBuilder.Sql("Update \"Lmc\" SET " +
                "\"Compras\" = CP.Quantidade " +
                "FROM (Select \"LmcId\", Sum(CP.\"Quantidade\") As Quantidade From \"LmcCompraProduto\" AS LP " +
                "Inner Join \"CompraProduto\" AS CP On LP.\"CompraProdutoId\" = CP.\"Id\" Group By LP.\"LmcId\") AS CP " +
                "Where \"Lmc\".\"Id\" = CP.\"LmcId\"");

            // Vendas counts Afericao as well as Litros. For example, readings (Litros 100,
            // Afericao 5) and (200, 0) give Vendas 305 and Afericao 5.
            migrationBuilder.Sql("Update \"Lmc\" SET " +
                "\"Vendas\" = L.Vendas, \"Afericao\" = L.Afericao " +
                "FROM (Select \"LmcId\", Sum(\"Litros\" + \"Afericao\") As Vendas, Sum(\"Afericao\") AS Afericao From \"LmcLeitura\" Group By \"LmcId\") AS L " +
                "Where \"Lmc\".\"Id\" = L.\"LmcId\"");

            // This update has no WHERE, so it sets every row. For example, EstoqueFisico 1000 and
            // EstoqueEscritural 1020 give Perca -20.
            migrationBuilder.Sql("Update \"Lmc\" SET " +
                "\"Perca\" = \"EstoqueFisico\" - \"EstoqueEscritural\"");
        }

        /// <summary>
        /// Dropping the columns discards the backfilled totals.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Afericao",
                table: "Lmc");

            migrationBuilder.DropColumn(
                name: "Compras",
                table: "Lmc");

            migrationBuilder.DropColumn(
                name: "EstoqueAbertura",
                table: "Lmc");

            migrationBuilder.DropColumn(
                name: "Perca",
                table: "Lmc");

            migrationBuilder.DropColumn(
                name: "Vendas",
                table: "Lmc");
        }
    }
}
