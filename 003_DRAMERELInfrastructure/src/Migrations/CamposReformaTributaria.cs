/*
 * Adds the same eight columns to both the Produto and FiscalProduto tables when applied (Up), and
 * drops those sixteen columns when rolled back (Down). In each table, six of the columns are
 * non-null decimals that start at zero and two are nullable strings. Up and Down name the same
 * table and column pairs, so a column added to or renamed in one method must be changed in the
 * other too, or a rollback will fail or leave columns behind.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20251028130600_CamposReformaTributaria")]
    public partial class CamposReformaTributaria : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The rate columns are declared nullable: false, so rows already in Produto need a
            // value when the column is created; defaultValue 0m supplies it, so existing products
            // read a rate of 0 rather than failing the ALTER on a non-empty table.
            migrationBuilder.AddColumn<decimal>(
                name: "CbsAliquota",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // "numeric" is given with no precision or scale, so the column's limits come from the
            // database's plain numeric type, not from a fixed number of decimal places.
            migrationBuilder.AddColumn<decimal>(
                name: "CbsAliquotaReducao",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Follows the same pattern as the columns above: non-null decimal with default 0, so
            // each existing row gets 0 here as well.
            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaEstadual",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaEstadualReducao",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaMunicipal",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaMunicipalReducao",
                table: "Produto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // The two code columns are nullable strings with no default, so existing rows get NULL
            // rather than an empty string; code reading them must handle null.
            migrationBuilder.AddColumn<string>(
                name: "IbsCbsCST",
                table: "Produto",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "IbsCbsClassificacaoTributaria",
                table: "Produto",
                type: "text",
                nullable: true);

            // From here Up repeats the Produto column set on FiscalProduto with matching names,
            // types, nullability and defaults, so the two tables carry the same eight fields.
            migrationBuilder.AddColumn<decimal>(
                name: "CbsAliquota",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CbsAliquotaReducao",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaEstadual",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaEstadualReducao",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaMunicipal",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "IbsAliquotaMunicipalReducao",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Nullable text, like the Produto counterpart; existing FiscalProduto rows start with
            // NULL in both code columns.
            migrationBuilder.AddColumn<string>(
                name: "IbsCbsCST",
                table: "FiscalProduto",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "IbsCbsClassificacaoTributaria",
                table: "FiscalProduto",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards whatever was stored in it, so rolling back loses any
            // rates or codes written after Up ran; re-applying Up brings the rate columns back at
            // 0 and the code columns back as NULL.
            migrationBuilder.DropColumn(
                name: "CbsAliquota",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "CbsAliquotaReducao",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaEstadual",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaEstadualReducao",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaMunicipal",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaMunicipalReducao",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "IbsCbsCST",
                table: "Produto");

            migrationBuilder.DropColumn(
                name: "IbsCbsClassificacaoTributaria",
                table: "Produto");

            // Each drop removes one independent column, so the order of these calls does not
            // matter; they mirror Up table by table only to keep the two methods easy to compare.
            migrationBuilder.DropColumn(
                name: "CbsAliquota",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "CbsAliquotaReducao",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaEstadual",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaEstadualReducao",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaMunicipal",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "IbsAliquotaMunicipalReducao",
                table: "FiscalProduto");

            migrationBuilder.DropColumn(
                name: "IbsCbsCST",
                table: "FiscalProduto");

            // This is the sixteenth drop, matching the sixteen AddColumn calls in Up: eight per
            // table.
            migrationBuilder.DropColumn(
                name: "IbsCbsClassificacaoTributaria",
                table: "FiscalProduto");
        }
    }
}
