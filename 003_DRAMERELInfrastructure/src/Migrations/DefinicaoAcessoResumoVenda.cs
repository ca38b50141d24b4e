/*
 * Entity Framework Core migration tied to DRAMERELContext by its attributes; its Up step hands the
 * migration builder and Funcao.Factory.RelatorioResumoVendas to
 * DefinicaoAcessoMigration.InserirFuncao.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250321144143_DefinicaoAcessoResumoVenda")]
    public partial class DefinicaoAcessoResumoVenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The builder is passed by ref, so if the helper reassigns it, this method's builder
            // is replaced too.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioResumoVendas);
        }
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
