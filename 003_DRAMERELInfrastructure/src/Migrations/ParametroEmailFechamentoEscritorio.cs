/*
 * Entity Framework Core migration that adds a required boolean column to the "Empresa" table in Up
 * and drops it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250711165551_ParametroEmailFechamentoEscritorio")]
    public partial class ParametroEmailFechamentoEscritorio : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows need a value, so the default of
            // true fills every current row.
            migrationBuilder.AddColumn<bool>(
                name: "EnviarArquivosFiscaisAutomaticamente",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column loses its stored values, so running Up again sets every row back
            // to true.
            migrationBuilder.DropColumn(
                name: "EnviarArquivosFiscaisAutomaticamente",
                table: "Empresa");
        }
    }
}
