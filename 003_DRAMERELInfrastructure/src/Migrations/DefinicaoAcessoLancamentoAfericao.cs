/*
 * An EF Core migration whose Up and Down pass the builder and the same
 * Funcao.Factory.VendasAfericao value to DefinicaoAcessoMigration helpers: InserirFuncao going
 * forward, EliminarFuncao on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoLancamentoAfericao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.VendasAfericao);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Uses the same factory value as Up, so changing one without the other leaves the two
            // directions unpaired.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.VendasAfericao);
        }
    }
}
