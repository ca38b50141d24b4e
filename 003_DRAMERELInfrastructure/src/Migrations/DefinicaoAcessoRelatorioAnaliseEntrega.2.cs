/*
 * Adds one menu entry to the Menu table in the SEG schema, and removes it on rollback. Up inserts
 * the row with Codigo 2140 and Down deletes it by that same code, so the two values must change
 * together.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250311140103_DefinicaoAcessoRelatorioAnaliseEntrega")]
    public partial class DefinicaoAcessoRelatorioAnaliseEntrega : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values pair with the column list by position: parent menu 2000, display order 40,
            // path "/".
            migrationBuilder.InsertData(schema: "SEG", table: "Menu", columns: ["Codigo", "Nome", "MenuPaiCodigo", "Ordem", "Icone", "Caminho"], values: new object[] { 2140, "Relatório de Análise de Entrega", 2000, 40, "icone_report", "/" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deleting by Codigo 2140 removes only the row that Up inserted.
            migrationBuilder.DeleteData(schema: "SEG", table: "Menu", keyColumn: "Codigo", keyValue: 2140);
        }
    }
}
