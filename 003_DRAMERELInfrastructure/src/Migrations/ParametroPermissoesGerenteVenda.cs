/*
 * Schema migration that adds a required boolean setting column to Empresa and, in the same step,
 * registers the RelatorioValoresPorGrupo function through DefinicaoAcessoMigration; reverting
 * drops the column.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Migrations;

public partial class ParametroPermissoesGerenteVenda : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The false default lets the non-null column be added to a table with existing rows, which
        // all start as false.
        migrationBuilder.AddColumn<bool>(
            name: "TelaVendaPermissoesGerente",
            table: "Empresa",
            type: "boolean",
            nullable: false,
            defaultValue: false);

        DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.RelatorioValoresPorGrupo);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Any values stored in the column are lost on revert.
        migrationBuilder.DropColumn(
            name: "TelaVendaPermissoesGerente",
            table: "Empresa");
    }
}
