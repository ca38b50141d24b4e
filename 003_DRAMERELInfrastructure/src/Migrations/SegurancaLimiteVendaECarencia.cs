/*
 * Adds three columns to the Empresa table when the migration is applied and drops the same three
 * when it is rolled back, so Up and Down mirror each other.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class SegurancaLimiteVendaECarencia : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows that already exist need a value; the default
            // gives each of them 0.
            migrationBuilder.AddColumn<decimal>(
                name: "LimiteVenda",
                table: "Empresa",
                nullable: false,
                defaultValue: 0m);

            // Both string columns are nullable, so existing rows simply hold null and need no
            // default; each is capped at 500 characters.
            migrationBuilder.AddColumn<string>(
                name: "SenhaLiberacaoVendaCarenciaAtraso",
                table: "Empresa",
                maxLength: 500,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SenhaLiberacaoVendaLimiteExcedido",
                table: "Empresa",
                maxLength: 500,
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored values; running Up again brings LimiteVenda back as 0
            // and the two strings as null.
            migrationBuilder.DropColumn(
                name: "LimiteVenda",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SenhaLiberacaoVendaCarenciaAtraso",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "SenhaLiberacaoVendaLimiteExcedido",
                table: "Empresa");
        }
    }
}
