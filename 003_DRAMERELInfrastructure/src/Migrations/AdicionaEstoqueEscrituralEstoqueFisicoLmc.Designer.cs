using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AdicionaEstoqueEscrituralEstoqueFisicoLmc : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<decimal>(
                name: "EstoqueEscritural",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "EstoqueFisico",
                table: "Lmc",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.Sql("Update \"Lmc\" SET \"EstoqueEscritural\" = LT.EstoqueInicial, \"EstoqueFisico\" = LT.EstoqueFinal " +
                                 "FROM (Select \"LmcId\", Sum(\"EstoqueInicial\") As EstoqueInicial, Sum(\"EstoqueFinal\") As EstoqueFinal " +
                                 "From \"LmcTanqueEstoque\" Group By \"LmcId\") AS LT Where \"Lmc\".\"Id\" = LT.\"LmcId\"");

            migrationBuilder.Sql("Update \"Lmc\" SET \"EstoqueEscritural\" = \"EstoqueEscritural\" + CP.Quantidade " +
                                 "FROM (Select \"LmcId\", Sum(CP.\"Quantidade\") As Quantidade From \"LmcCompraProduto\" AS LP " +
                                 "Inner Join \"CompraProduto\" AS CP On LP.\"CompraProdutoId\" = CP.\"Id\" Group By LP.\"LmcId\") AS CP " +
                                 "Where \"Lmc\".\"Id\" = CP.\"LmcId\"");

            migrationBuilder.Sql("Update \"Lmc\" SET \"EstoqueEscritural\" = \"EstoqueEscritural\" - L.Litros " +
                                 "FROM (Select \"LmcId\", Sum(\"Litros\") As Litros From \"LmcLeitura\" Group By \"LmcId\") AS L " +
                                 "Where \"Lmc\".\"Id\" = L.\"LmcId\"");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "EstoqueEscritural",
                table: "Lmc");

            migrationBuilder.DropColumn(
                name: "EstoqueFisico",
                table: "Lmc");
        }
    }
}
