/*
 * Adds an optional self-reference to ProdutoGrupo so each group can point to a parent group in the
 * same table. Up adds the column, indexes it, then links it to Id. Down undoes these steps in
 * reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(DRAMERELContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20231024152503_CriacaoProdutoGrupoPai")]
    public partial class CriacaoProdutoGrupoPai : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and remain groups without a parent.
            migrationBuilder.AddColumn<Guid>(
                name: "ProdutoGrupoPaiId",
                table: "ProdutoGrupo",
                type: "uuid",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoGrupo_ProdutoGrupoPaiId",
                table: "ProdutoGrupo",
                column: "ProdutoGrupoPaiId");

            // No delete action is given, so the default of no action applies and the database
            // rejects deleting a group that other groups still name as parent.
            migrationBuilder.AddForeignKey(
                name: "FK_ProdutoGrupo_ProdutoGrupo_ProdutoGrupoPaiId",
                table: "ProdutoGrupo",
                column: "ProdutoGrupoPaiId",
                principalTable: "ProdutoGrupo",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first because the column it uses cannot be removed while
            // the constraint still refers to it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProdutoGrupo_ProdutoGrupo_ProdutoGrupoPaiId",
                table: "ProdutoGrupo");

            migrationBuilder.DropIndex(
                name: "IX_ProdutoGrupo_ProdutoGrupoPaiId",
                table: "ProdutoGrupo");

            migrationBuilder.DropColumn(
                name: "ProdutoGrupoPaiId",
                table: "ProdutoGrupo");
        }
    }
}
