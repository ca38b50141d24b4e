/*
 * Adds a link table pairing LmcId values with CompraProduto rows: Up creates the table, its
 * foreign key and a unique index, and Down drops the table again, which removes all three.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class LmcCompraProdutos : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "LmcCompraProduto",
                columns: table => new
                {
                    CompraProdutoId = table.Column<Guid>(nullable: false),
                    LmcId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // With NoAction, the database rejects deleting a CompraProduto row while a row
                    // here still points at it.
                    table.ForeignKey(
                        name: "FK_LmcCompraProduto_CompraProduto_CompraProdutoId",
                        column: x => x.CompraProdutoId,
                        principalTable: "CompraProduto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            // Because this index is unique, each CompraProduto row can appear in at most one row
            // here, so it is paired with a single LmcId.
            migrationBuilder.CreateIndex(
                name: "IX_LmcCompraProduto_CompraProdutoId",
                table: "LmcCompraProduto",
                column: "CompraProdutoId",
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "LmcCompraProduto");
        }
    }
}
