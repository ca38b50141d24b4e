/*
 * EF Core migration that links ComandaOperacaItem rows to ComandaItem through the ComandaItemId
 * column, indexing that column and adding a foreign key to ComandaItem.Id; Down removes both in
 * reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AjustesComandaNova : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The index sits on the same column the foreign key below uses.
            migrationBuilder.CreateIndex(
                name: "IX_ComandaOperacaItem_ComandaItemId",
                table: "ComandaOperacaItem",
                column: "ComandaItemId");

            // NoAction makes deleting a ComandaItem that operation items still reference fail
            // rather than cascade, and existing mismatched ComandaItemId values make this step
            // fail.
            migrationBuilder.AddForeignKey(
                name: "FK_ComandaOperacaItem_ComandaItem_ComandaItemId",
                table: "ComandaOperacaItem",
                column: "ComandaItemId",
                principalTable: "ComandaItem",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped before its index, reversing Up.
            migrationBuilder.DropForeignKey(
                name: "FK_ComandaOperacaItem_ComandaItem_ComandaItemId",
                table: "ComandaOperacaItem");

            migrationBuilder.DropIndex(
                name: "IX_ComandaOperacaItem_ComandaItemId",
                table: "ComandaOperacaItem");
        }
    }
}
