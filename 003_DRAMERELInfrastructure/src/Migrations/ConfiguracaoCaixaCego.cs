/*
 * Adds a required boolean CaixaCego column to the Empresa table and hands the migration builder to
 * a shared access-definition helper with one function entry.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ConfiguracaoCaixaCego : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the false default gives every existing row a
            // value.
            migrationBuilder.AddColumn<bool>(name: "CaixaCego", table: "Empresa", type: "boolean", nullable: false, defaultValue: false);

            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Domain.DefinicaoAcesso.Entities.Funcao.Factory.CaixaVisualizarLancamentosCaixaCego);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback drops only this column.
            migrationBuilder.DropColumn(name: "CaixaCego", table: "Empresa");
        }
    }
}
