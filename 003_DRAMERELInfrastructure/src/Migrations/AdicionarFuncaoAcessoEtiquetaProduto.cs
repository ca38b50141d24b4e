/*
 * Applies a database migration that inserts the access function
 * Funcao.Factory.RelatoriosEtiquetaProduto on upgrade and removes it on rollback, through the
 * shared DefinicaoAcessoMigration helpers.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AdicionarFuncaoAcessoEtiquetaProduto : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatoriosEtiquetaProduto);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Passes the same Funcao value that Up inserts, so reverting targets exactly the
            // function this migration added.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.RelatoriosEtiquetaProduto);
        }
    }
}
