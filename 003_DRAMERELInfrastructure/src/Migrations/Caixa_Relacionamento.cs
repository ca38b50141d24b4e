using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Caixa_Relacionamento : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old foreign key and index must go before the column, since PostgreSQL will not
            // drop a column that a constraint or index still uses here by name.
            migrationBuilder.DropForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId1",
                table: "CaixaFechamento");

            migrationBuilder.DropIndex(
                name: "IX_CaixaFechamento_CaixaAberturaId1",
                table: "CaixaFechamento");

            migrationBuilder.DropColumn(
                name: "CaixaAberturaId1",
                table: "CaixaFechamento");

            // Index first so the new foreign key has a lookup path; deleting a Lancamento cascades
            // to its openings.
            migrationBuilder.CreateIndex(
                name: "IX_CaixaAbertura_LancamentoId",
                table: "CaixaAbertura",
                column: "LancamentoId");

            migrationBuilder.AddForeignKey(
                name: "FK_CaixaAbertura_Lancamento_LancamentoId",
                table: "CaixaAbertura",
                column: "LancamentoId",
                principalTable: "Lancamento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // CaixaAberturaId is also the primary key of CaixaFechamento, so each opening has at
            // most one closing, and deleting the opening deletes it.
            migrationBuilder.AddForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId",
                table: "CaixaFechamento",
                column: "CaixaAberturaId",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_CaixaAbertura_Lancamento_LancamentoId",
                table: "CaixaAbertura");

            migrationBuilder.DropForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId",
                table: "CaixaFechamento");

            migrationBuilder.DropIndex(
                name: "IX_CaixaAbertura_LancamentoId",
                table: "CaixaAbertura");

            // Restored as nullable with no data, so values dropped by Up are not recovered.
            migrationBuilder.AddColumn<Guid>(
                name: "CaixaAberturaId1",
                table: "CaixaFechamento",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_CaixaFechamento_CaixaAberturaId1",
                table: "CaixaFechamento",
                column: "CaixaAberturaId1");

            // Restrict here, not Cascade, matching the earlier schema.
            migrationBuilder.AddForeignKey(
                name: "FK_CaixaFechamento_CaixaAbertura_CaixaAberturaId1",
                table: "CaixaFechamento",
                column: "CaixaAberturaId1",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
