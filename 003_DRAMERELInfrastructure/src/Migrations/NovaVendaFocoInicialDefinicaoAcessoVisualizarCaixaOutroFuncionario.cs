/*
 * EF Core migration that adds a required integer column NovaVendaFocoInicial to Empresa and
 * registers the CaixaVisualizarCaixaOutroFuncionario access function, with Down removing the
 * column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210109141431_NovaVendaFocoInicialDefinicaoAcessoVisualizarCaixaOutroFuncionario")]
    public partial class NovaVendaFocoInicialDefinicaoAcessoVisualizarCaixaOutroFuncionario : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, every existing Empresa row receives the default
            // 0.
            migrationBuilder.AddColumn<int>(
                name: "NovaVendaFocoInicial",
                table: "Empresa",
                nullable: false,
                defaultValue: 0);

            // The builder is passed by ref to the shared helper, so its insert steps join this
            // migration.
            DefinicaoAcessoMigration.InserirFuncao(
                ref migrationBuilder,
                Funcao.Factory.CaixaVisualizarCaixaOutroFuncionario);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored NovaVendaFocoInicial values.
            migrationBuilder.DropColumn(
                name: "NovaVendaFocoInicial",
                table: "Empresa");
        }
    }
}
