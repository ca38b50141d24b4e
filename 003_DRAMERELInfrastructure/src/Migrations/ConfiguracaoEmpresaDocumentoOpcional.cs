/*
 * An Entity Framework Core migration that adds a required boolean DocumentoOpcional column to the
 * Empresa table in Up and removes it again in Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(DRAMEREL.Infrastructure.Persistence.Contexts.DRAMERELContext))]
    [Migration("20210915125510_ConfiguracaoEmpresaDocumentoOpcional")]
    public partial class ConfiguracaoEmpresaDocumentoOpcional : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Empresa rows get the default false when it
            // is added.
            migrationBuilder.AddColumn<bool>(
                name: "DocumentoOpcional",
                table: "Empresa",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored DocumentoOpcional value, so rolling back
            // and reapplying resets all rows to false.
            migrationBuilder.DropColumn(
                name: "DocumentoOpcional",
                table: "Empresa");
        }
    }
}
