/*
 * EF Core migration whose Up adds a required integer column to Empresa and then passes the builder
 * and a factory-supplied Funcao to DefinicaoAcessoMigration.InserirFuncao, and whose Down drops
 * that column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriaDefinicaoAcessoLiberarVendaLimiteClienteExcedido : Migration
    {

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of 0 fills it on rows that already
            // exist in Empresa.
            migrationBuilder.AddColumn<int>(
                name: "LiberacaoClienteLimiteExcedido",
                table: "Empresa",
                nullable: false,
                defaultValue: 0);

            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.VendaLiberarClienteLimiteExcedido);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the column that Up added.
            migrationBuilder.DropColumn(
                name: "LiberacaoClienteLimiteExcedido",
                table: "Empresa");
        }
    }
}
