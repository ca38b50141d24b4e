/*
 * EF Core migration whose Up hands the migration builder and
 * Funcao.Factory.RelatorioAnaliseVendaComEntrega to DefinicaoAcessoMigration.InserirFuncao, while
 * Down is left empty, so a rollback runs nothing for this step.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250311140103_DefinicaoAcessoRelatorioAnaliseEntrega")]
    public partial class DefinicaoAcessoRelatorioAnaliseEntrega : Migration
    {

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The builder is passed by ref, so the helper works on the same builder EF Core uses
            // for this migration.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioAnaliseVendaComEntrega);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
