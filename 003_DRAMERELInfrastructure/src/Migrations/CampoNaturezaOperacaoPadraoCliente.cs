/*
 * Adds an optional link from each Cliente row to a FiscalNatureza row, and removes it again when
 * the migration is rolled back.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class CampoNaturezaOperacaoPadraoCliente : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing Cliente rows stay valid without a value; a null key is not
            // checked against FiscalNatureza.
            migrationBuilder.AddColumn<Guid>(
                name: "FiscalNaturezaId",
                table: "Cliente",
                type: "uuid",
                nullable: true);

            // Indexes the new key column for lookups and joins on it.
            migrationBuilder.CreateIndex(
                name: "IX_Cliente_FiscalNaturezaId",
                table: "Cliente",
                column: "FiscalNaturezaId");

            // With NoAction, deleting a FiscalNatureza row that a client still references fails
            // instead of cascading or clearing the key.
            migrationBuilder.AddForeignKey(
                name: "FK_Cliente_FiscalNatureza_FiscalNaturezaId",
                table: "Cliente",
                column: "FiscalNaturezaId",
                principalTable: "FiscalNatureza",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Undoes Up in reverse order, so the constraint goes before the index and column it
            // relies on.
            migrationBuilder.DropForeignKey(
                name: "FK_Cliente_FiscalNatureza_FiscalNaturezaId",
                table: "Cliente");

            migrationBuilder.DropIndex(
                name: "IX_Cliente_FiscalNaturezaId",
                table: "Cliente");

            // Dropping the column discards every stored link.
            migrationBuilder.DropColumn(
                name: "FiscalNaturezaId",
                table: "Cliente");
        }
    }
}
