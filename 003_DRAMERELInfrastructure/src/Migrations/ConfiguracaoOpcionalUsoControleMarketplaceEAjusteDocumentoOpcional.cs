/*
 * Adds a non-nullable marketplace-control flag to Empresa, then marks documents and fiscal-receipt
 * printing as optional for companies matching either of two type or tax-regime codes. Down removes
 * only the new column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220422113459_ConfiguracaoOpcionalUsoControleMarketplaceEAjusteDocumentoOpcional")]
    public partial class ConfiguracaoOpcionalUsoControleMarketplaceEAjusteDocumentoOpcional : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows, so adding a NOT NULL column succeeds.
            migrationBuilder.AddColumn<bool>(
                name: "ControleMarketplace",
                table: "Empresa",
                nullable: false,
                defaultValue: false);

            // The double-quoted identifiers keep the case-sensitive table and column names; a row
            // matching either condition is updated.
            migrationBuilder.Sql("UPDATE \"Empresa\" SET \"DocumentoOpcional\" = 'true' WHERE \"TipoEmpresa\" = 2 Or \"RegimeTributario\" = 1");

            migrationBuilder.Sql("UPDATE \"Empresa\" SET \"ImpressaoComprovanteFiscalOpcional\" = 'true' WHERE \"TipoEmpresa\" = 2 Or \"RegimeTributario\" = 1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting leaves the two optional flags set by Up unchanged.
            migrationBuilder.DropColumn(
                name: "ControleMarketplace",
                table: "Empresa");
        }
    }
}
