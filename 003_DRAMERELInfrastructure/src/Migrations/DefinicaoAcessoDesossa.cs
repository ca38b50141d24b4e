/*
 * Defines a database migration, bound to DRAMERELContext by its attributes, whose Up step
 * registers seven access-control functions for Desossa and its piece register through a shared
 * helper.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;


namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250924202809_DefinicaoAcessoDesossa")]
    public partial class DefinicaoAcessoDesossa : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each call hands the migration builder by reference, together with one predefined
            // entry from Funcao.Factory, to the shared helper. The piece register entry comes
            // first, followed by its include, alter and eliminate entries.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosDesossaPeca);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosDesossaPecaIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosDesossaPecaAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosDesossaPecaEliminar);
            // The Desossa group has include and eliminate entries only, with no alter entry.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.Desossa);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.DesossaIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.DesossaEliminar);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
