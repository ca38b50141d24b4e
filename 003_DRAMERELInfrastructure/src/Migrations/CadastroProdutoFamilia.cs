/*
 * Adds product families as an Entity Framework Core migration. Up adds a nullable FamiliaId column
 * to Produto, creates the ProdutoFamilia table, indexes the column and links it to the new table
 * by a foreign key. Down undoes these steps in reverse dependency order.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250327203311_CadastroProdutoFamilia")]
    public partial class CadastroProdutoFamilia : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Produto rows stay valid and keep null until a family is
            // assigned.
            migrationBuilder.AddColumn<Guid>(
                name: "FamiliaId",
                table: "Produto",
                type: "uuid",
                nullable: true);

            // The table must exist before the AddForeignKey call below can reference it.
            migrationBuilder.CreateTable(
                name: "ProdutoFamilia",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Nome = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoFamilia", x => x.Id);
                });

            // Index on the new column, created before the foreign key that points from it.
            migrationBuilder.CreateIndex(
                name: "IX_Produto_FamiliaId",
                table: "Produto",
                column: "FamiliaId");

            // Since FamiliaId is nullable, products without a family remain allowed under this
            // key.
            migrationBuilder.AddForeignKey(
                name: "FK_Produto_ProdutoFamilia_FamiliaId",
                table: "Produto",
                column: "FamiliaId",
                principalTable: "ProdutoFamilia",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes first, because the ProdutoFamilia table it references is dropped next.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_ProdutoFamilia_FamiliaId",
                table: "Produto");

            migrationBuilder.DropTable(
                name: "ProdutoFamilia");

            migrationBuilder.DropIndex(
                name: "IX_Produto_FamiliaId",
                table: "Produto");

            // The column is removed last, after the key and index built on it are gone.
            migrationBuilder.DropColumn(
                name: "FamiliaId",
                table: "Produto");
        }
    }
}
