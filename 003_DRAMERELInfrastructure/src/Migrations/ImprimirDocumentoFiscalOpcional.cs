/*
 * Adds a required boolean column to the Cliente table, fills every existing row with false, then
 * switches it to true for the one row whose Id equals Cliente.Factory.ConsumidorId; Down removes
 * the column again.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200807142648_ImprimirDocumentoFiscalOpcional")]
    public partial class ImprimirDocumentoFiscalOpcional : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "ImprimirDocumentoFiscalOpcional",
                table: "Cliente",
                nullable: false,
                defaultValue: false);

            // Runs after AddColumn so the column exists; double-quoted identifiers keep the
            // mixed-case names exact.
            migrationBuilder.Sql($"Update \"Cliente\" SET \"ImprimirDocumentoFiscalOpcional\" = 'true' Where \"Id\" = '{Cliente.Factory.ConsumidorId}'");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards all stored values, including the true flag set by Up.
            migrationBuilder.DropColumn(
                name: "ImprimirDocumentoFiscalOpcional",
                table: "Cliente");
        }
    }
}
