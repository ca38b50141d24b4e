/*
 * Schema migration that repoints the link from MovimentacaoEstoque rows to their
 * MovimentacaoEstoqueGrupo parent. Up drops the foreign key on LancamentoId and adds an indexed,
 * cascading foreign key on MovimentacaoGrupoId. Down undoes these steps in reverse order to
 * restore the LancamentoId constraint.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200204131504_RelacionamentoMovimentoEstoque_MovimentoEstoqueGrupo")]
    public partial class RelacionamentoMovimentoEstoque_MovimentoEstoqueGrupo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the constraint is removed here; the LancamentoId column and its data stay in
            // the table.
            migrationBuilder.DropForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_LancamentoId",
                table: "MovimentacaoEstoque");

            migrationBuilder.CreateIndex(
                name: "IX_MovimentacaoEstoque_MovimentacaoGrupoId",
                table: "MovimentacaoEstoque",
                column: "MovimentacaoGrupoId");

            // Cascade means deleting a group row also deletes every movement row whose
            // MovimentacaoGrupoId points to it.
            migrationBuilder.AddForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_MovimentacaoGr~",
                table: "MovimentacaoEstoque",
                column: "MovimentacaoGrupoId",
                principalTable: "MovimentacaoEstoqueGrupo",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This name must match the one added in Up exactly, including the trailing tilde, or
            // the drop fails.
            migrationBuilder.DropForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_MovimentacaoGr~",
                table: "MovimentacaoEstoque");

            migrationBuilder.DropIndex(
                name: "IX_MovimentacaoEstoque_MovimentacaoGrupoId",
                table: "MovimentacaoEstoque");

            migrationBuilder.AddForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_LancamentoId",
                table: "MovimentacaoEstoque",
                column: "LancamentoId",
                principalTable: "MovimentacaoEstoqueGrupo",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
