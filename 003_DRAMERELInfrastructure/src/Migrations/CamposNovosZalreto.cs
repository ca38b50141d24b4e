/*
 * Changes the PostgreSQL schema through EF Core. Up adds columns to TipoCustoBase, Produto and
 * Empresa. It creates a ProdutoModelo table that Produto points to through an indexed, nullable
 * foreign key. It then fills the new TipoCustoBase columns on existing rows. Down undoes the
 * schema changes, dropping the foreign key before the table it references.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class CamposNovosZalreto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows get the default 0 when it is added; the
            // SQL at the end of Up then replaces that value.
            migrationBuilder.AddColumn<decimal>(
                name: "CustoReferencia",
                table: "TipoCustoBase",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // The column is nullable, so existing rows hold null here until the backfill SQL runs.
            migrationBuilder.AddColumn<string>(
                name: "Sigla",
                table: "TipoCustoBase",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CodigoReferencia",
                table: "Produto",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true);

            // The column is nullable, so existing products stay valid with no model, and the
            // foreign key below accepts them.
            migrationBuilder.AddColumn<Guid>(
                name: "ProdutoModeloId",
                table: "Produto",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Referencia",
                table: "Produto",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            // Existing companies receive false, because a non-nullable column cannot be added
            // without a default.
            migrationBuilder.AddColumn<bool>(
                name: "Zalreto",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.CreateTable(
                name: "ProdutoModelo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeModelo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoModelo", x => x.Id);
                });

            // Indexes the foreign key column so that lookups of products by model do not scan the
            // whole Produto table.
            migrationBuilder.CreateIndex(
                name: "IX_Produto_ProdutoModeloId",
                table: "Produto",
                column: "ProdutoModeloId");

            // No delete action is given here, so nothing in this call cascades deletes from
            // ProdutoModelo to Produto.
            migrationBuilder.AddForeignKey(
                name: "FK_Produto_ProdutoModelo_ProdutoModeloId",
                table: "Produto",
                column: "ProdutoModeloId",
                principalTable: "ProdutoModelo",
                principalColumn: "Id");

            // Runs last so both columns already exist. It has no WHERE clause, so every existing
            // TipoCustoBase row gets Sigla 'C' and CustoReferencia 1.
            migrationBuilder.Sql("UPDATE \"TipoCustoBase\" SET \"Sigla\" = 'C', \"CustoReferencia\" = 1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Must come before DropTable, because PostgreSQL refuses to drop ProdutoModelo while
            // Produto still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_ProdutoModelo_ProdutoModeloId",
                table: "Produto");

            migrationBuilder.DropTable(
                name: "ProdutoModelo");

            migrationBuilder.DropIndex(
                name: "IX_Produto_ProdutoModeloId",
                table: "Produto");

            // Dropping these columns discards their data, including the values written by the
            // backfill in Up.
            migrationBuilder.DropColumn(
                name: "CustoReferencia",
                table: "TipoCustoBase");

            migrationBuilder.DropColumn(
                name: "Sigla",
                table: "TipoCustoBase");

            migrationBuilder.DropColumn(
                name: "CodigoReferencia",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "ProdutoModeloId",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "Referencia",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "Zalreto",
                table: "Empresa");
        }
    }
}
