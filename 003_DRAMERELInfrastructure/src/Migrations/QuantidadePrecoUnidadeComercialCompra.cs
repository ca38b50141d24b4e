/*
 * Adds commercial price, quantity and unit columns to the CompraProduto table and fills them from
 * each row's existing Preco, Quantidade and Unidade values. Down drops the three columns again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class QuantidadePrecoUnidadeComercialCompra : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both numeric columns are non-nullable, so existing rows get 0 until the UPDATE below
            // overwrites them.
            migrationBuilder.AddColumn<decimal>(
                name: "PrecoComercial",
                table: "CompraProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "QuantidadeComercial",
                table: "CompraProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Nullable, so rows whose Unidade is null can be copied as they are.
            migrationBuilder.AddColumn<string>(
                name: "UnidadeComercial",
                table: "CompraProduto",
                type: "text",
                nullable: true,
                defaultValue: null);

            // Must run after the AddColumn calls because it writes into the new columns. It has no
            // WHERE clause, so it copies values on every row.
            migrationBuilder.Sql(@"UPDATE ""CompraProduto"" SET ""QuantidadeComercial"" = ""Quantidade"", ""UnidadeComercial"" = ""Unidade"", ""PrecoComercial"" = ""Preco""");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Commercial values that differ from the original columns are lost, because nothing
            // copies them back before the drop.
            migrationBuilder.DropColumn(
                name: "PrecoComercial",
                table: "CompraProduto");

            migrationBuilder.DropColumn(
                name: "QuantidadeComercial",
                table: "CompraProduto");

            migrationBuilder.DropColumn(
                name: "UnidadeComercial",
                table: "CompraProduto");
        }
    }
}
