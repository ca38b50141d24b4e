/*
 * Reshapes the OrdemServico table: Up removes the CorStatus and DataPrevisao columns and adds a
 * nullable UltimoEventoId column that references OrdemServicoEvento.Id through a foreign key and a
 * unique index. Down undoes these steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class RemoveFlagsAdicionaUltimoEventoOS : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CorStatus",
                table: "OrdemServico");

            migrationBuilder.DropColumn(
                name: "DataPrevisao",
                table: "OrdemServico");

            migrationBuilder.AddColumn<Guid>(
                name: "UltimoEventoId",
                table: "OrdemServico",
                type: "uuid",
                nullable: true);

            // Being unique, the index lets at most one order point to a given event. Rows left
            // null do not clash, because PostgreSQL, whose column types this uses, treats NULLs as
            // distinct.
            migrationBuilder.CreateIndex(
                name: "IX_OrdemServico_UltimoEventoId",
                table: "OrdemServico",
                column: "UltimoEventoId",
                unique: true);

            migrationBuilder.AddForeignKey(
                name: "FK_OrdemServico_OrdemServicoEvento_UltimoEventoId",
                table: "OrdemServico",
                column: "UltimoEventoId",
                principalTable: "OrdemServicoEvento",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and the index depend on UltimoEventoId, so they are dropped before the
            // column itself.
            migrationBuilder.DropForeignKey(
                name: "FK_OrdemServico_OrdemServicoEvento_UltimoEventoId",
                table: "OrdemServico");

            migrationBuilder.DropIndex(
                name: "IX_OrdemServico_UltimoEventoId",
                table: "OrdemServico");

            migrationBuilder.DropColumn(
                name: "UltimoEventoId",
                table: "OrdemServico");

            // Both columns come back nullable and hold null in every row. Values dropped by Up are
            // not restored.
            migrationBuilder.AddColumn<string>(
                name: "CorStatus",
                table: "OrdemServico",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "DataPrevisao",
                table: "OrdemServico",
                type: "timestamp without time zone",
                nullable: true);
        }
    }
}
