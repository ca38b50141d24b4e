/*
 * An EF Core migration that adds the Funcao.Factory.RelatoriosLucratividade function through the
 * shared DefinicaoAcessoMigration helpers on upgrade and removes it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210104150949_DefinicaoAcessoRelatorioLucratividade")]
    public partial class DefinicaoAcessoRelatorioLucratividade : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatoriosLucratividade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down passes the same Funcao value that Up passes to InserirFuncao, so both
            // directions act on one function.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.RelatoriosLucratividade);
        }
    }
}
