/*
 * Entity Framework Core migration, bound to DRAMERELContext, that passes
 * Funcao.Factory.ManutencaoConfiguracao to the DefinicaoAcessoMigration insert helper when applied
 * and to its removal helper when reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210701142232_AdicionarConfiguracaoNaDefinicaoDeAcesso")]
    public partial class AdicionarConfiguracaoNaDefinicaoDeAcesso : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoConfiguracao);

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up, so it must use the same Funcao.Factory value that Up inserted.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoConfiguracao);
        }
    }
}
