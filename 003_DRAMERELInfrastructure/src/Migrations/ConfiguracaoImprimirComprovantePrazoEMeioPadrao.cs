/*
 * An EF Core migration that adds two non-nullable boolean columns, ImprimirComprovantePrazo to
 * Empresa and MeioPadrao to AdquirenteMeio, and drops them again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210104221236_ConfiguracaoImprimirComprovantePrazoEMeioPadrao")]
    public partial class ConfiguracaoImprimirComprovantePrazoEMeioPadrao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so existing Empresa rows are filled with the default, true.
            migrationBuilder.AddColumn<bool>("ImprimirComprovantePrazo", table: "Empresa", defaultValue: true);
            // Existing AdquirenteMeio rows start as false.
            migrationBuilder.AddColumn<bool>("MeioPadrao", table: "AdquirenteMeio", defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in both columns.
            migrationBuilder.DropColumn("ImprimirComprovantePrazo", table: "Empresa");
            migrationBuilder.DropColumn("MeioPadrao", table: "AdquirenteMeio");
        }
    }
}
