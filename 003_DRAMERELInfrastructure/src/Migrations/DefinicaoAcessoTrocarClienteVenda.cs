/*
 * Schema migration that hands the Funcao.Factory.VendasTrocarCliente access function to
 * DefinicaoAcessoMigration helpers, inserting it on Up and removing it on Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class DefinicaoAcessoTrocarClienteVenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.VendasTrocarCliente);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down passes the same Funcao value that Up inserted, so a rollback targets that
            // entry.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.VendasTrocarCliente);
        }
    }
}
