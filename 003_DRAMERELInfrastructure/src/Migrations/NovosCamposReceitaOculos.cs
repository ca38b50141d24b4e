/*
 * An Entity Framework Core migration that adds four columns to the VendaReceitaOptica table in Up
 * and drops the same four in Down, so applying and then reverting it returns the table to its
 * earlier shape.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class NovosCamposReceitaOculos : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default of 0 is what fills it on rows that
            // already exist; a table with 10 rows ends up with Coloracao = 0 on all 10.
            migrationBuilder.AddColumn<int>(
                name: "Coloracao",
                table: "VendaReceitaOptica",
                type: "integer", nullable: false, defaultValue: 0);

            // Being nullable with no default, this column holds NULL on existing rows.
            migrationBuilder.AddColumn<string>(
                name: "ColoracaoObservacao",
                table: "VendaReceitaOptica",
                type: "text",
                nullable: true);

            // The false default fills existing rows, which the non-nullable boolean requires.
            migrationBuilder.AddColumn<bool>(
                name: "DeixouOculos",
                table: "VendaReceitaOptica",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "OculosUso",
                table: "VendaReceitaOptica",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any values stored in them, so a later Up starts
            // again from the defaults.
            migrationBuilder.DropColumn(
                name: "Coloracao",
                table: "VendaReceitaOptica");

            migrationBuilder.DropColumn(
                name: "ColoracaoObservacao",
                table: "VendaReceitaOptica");

            migrationBuilder.DropColumn(
                name: "DeixouOculos",
                table: "VendaReceitaOptica");

            migrationBuilder.DropColumn(
                name: "OculosUso",
                table: "VendaReceitaOptica");
        }
    }
}
