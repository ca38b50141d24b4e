/*
 * Moves the cascade-delete foreign key on GrupoAcessoFuncao that references GrupoAcesso.Id from
 * the FuncaoId column to the GrupoAcessoId column. Down restores the FuncaoId key, and each
 * direction drops the old constraint before adding the new one.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CorrecaoRelacionamentoGrupoAcessoFuncaoGrupoAcesso : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped by its exact name, so it must exist under this name when
            // the migration runs.
            migrationBuilder.DropForeignKey(
                name: "FK_GrupoAcessoFuncao_GrupoAcesso_FuncaoId",
                table: "GrupoAcessoFuncao");

            // With Cascade, deleting a GrupoAcesso row also deletes its GrupoAcessoFuncao rows.
            migrationBuilder.AddForeignKey(
                name: "FK_GrupoAcessoFuncao_GrupoAcesso_GrupoAcessoId",
                table: "GrupoAcessoFuncao",
                column: "GrupoAcessoId",
                principalTable: "GrupoAcesso",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up in reverse: the GrupoAcessoId key is removed before the FuncaoId key is
            // recreated.
            migrationBuilder.DropForeignKey(
                name: "FK_GrupoAcessoFuncao_GrupoAcesso_GrupoAcessoId",
                table: "GrupoAcessoFuncao");

            migrationBuilder.AddForeignKey(
                name: "FK_GrupoAcessoFuncao_GrupoAcesso_FuncaoId",
                table: "GrupoAcessoFuncao",
                column: "FuncaoId",
                principalTable: "GrupoAcesso",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
