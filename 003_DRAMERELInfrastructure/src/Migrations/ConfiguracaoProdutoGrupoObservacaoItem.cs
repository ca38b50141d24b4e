/*
 * EF Core schema migration that adds a required boolean ObservacaoItem column to the ProdutoGrupo
 * table and removes it when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20251201123023_ConfiguracaoProdutoGrupoObservacaoItem")]
    public partial class ConfiguracaoProdutoGrupoObservacaoItem : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills every existing row, so the non-nullable column can be added
            // to a table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "ObservacaoItem",
                table: "ProdutoGrupo",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it.
            migrationBuilder.DropColumn(
                name: "ObservacaoItem",
                table: "ProdutoGrupo");
        }
    }
}
