/*
 * Migrates the FiscalProduto table on PostgreSQL-style column types. Up widens the IPI base and
 * rate columns from integer to numeric, then recomputes the ICMS calculation base from stored
 * totals. Down turns both IPI columns back into integers.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AlterandoTipoDecimalColunasIpi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<decimal>(
                name: "BaseCalculoIpi",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer");

            migrationBuilder.AlterColumn<decimal>(
                name: "AliquotaIpi",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer");

            // For rows whose ICMS/ISS total is positive, the base is taken back out of the total
            // and the rate. For example, a total of 18 at rate 18 gives 18 / 18 * 100 = 100. Rows
            // with no positive total keep their current base.
            migrationBuilder.Sql("Update \"FiscalProduto\" SET \"BaseCalculoIcms\" = P.Calculado From (Select \"Id\", (\"TotalIcmsIss\" / \"AliquotaIcmsIss\" * 100) AS Calculado from \"FiscalProduto\" Where \"TotalIcmsIss\" > 0) P Where \"FiscalProduto\".\"Id\" = P.\"Id\"");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // An integer column cannot hold the fractional parts that numeric values may have
            // gained since Up ran.
            migrationBuilder.AlterColumn<int>(
                name: "BaseCalculoIpi",
                table: "FiscalProduto",
                type: "integer",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "numeric");

            migrationBuilder.AlterColumn<int>(
                name: "AliquotaIpi",
                table: "FiscalProduto",
                type: "integer",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "numeric");
        }
    }
}
