/*
 * EF Core migration that adds two nullable text columns to the FiscalNatureza table, then fills
 * them for a single existing row whose Id and values come from the domain factory's Venda nature.
 * Down drops both columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class CfopDiferimentoNaturezaOperacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The columns are nullable, so existing rows stay valid with no default value. Only
            // the row updated below gets values.
            migrationBuilder.AddColumn<string>(
                name: "CfopDiferimentoDE",
                table: "FiscalNatureza",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CfopDiferimentoFE",
                table: "FiscalNatureza",
                type: "text",
                nullable: true);

            // The Id and values are read from the factory each time this migration runs, so they
            // follow the current domain code.
            AtualizarNatureza(ref migrationBuilder, FiscalNatureza.Factory.Venda());
        }

        private void AtualizarNatureza(ref MigrationBuilder migrationBuilder, FiscalNatureza natureza)
        {
            // One UPDATE keyed on the uuid Id column writes both new columns in a single
            // statement.
            migrationBuilder.UpdateData(
                table: "FiscalNatureza",
                keyColumns: new string[] { "Id" },
                keyColumnTypes: new string[] { "uuid" },
                keyValues: new object[] { natureza.Id },
                columns: new string[] { "CfopDiferimentoDE", "CfopDiferimentoFE" },
                columnTypes: new string[] { "text", "text" },
                values: new object[] { natureza.CfopDiferimentoDE, natureza.CfopDiferimentoFE });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns also discards the values Up wrote. No other data is restored.
            migrationBuilder.DropColumn(
                name: "CfopDiferimentoDE",
                table: "FiscalNatureza");

            migrationBuilder.DropColumn(
                name: "CfopDiferimentoFE",
                table: "FiscalNatureza");
        }
    }
}
