/*
 * Undoes the DefinicaoAcesso migration by dropping its four tables: first GrupoAcessoFuncao and
 * GrupoAcessoUsuario, then Funcao and GrupoAcesso.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcesso : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "GrupoAcessoFuncao");

            migrationBuilder.DropTable(
                name: "GrupoAcessoUsuario");

            // Funcao and GrupoAcesso are dropped last, after the tables whose names combine them.
            migrationBuilder.DropTable(
                name: "Funcao");

            migrationBuilder.DropTable(
                name: "GrupoAcesso");
        }
    }
}
