/*
 * Schema migration that adds a nullable text column ObservacaoPadrao to FiscalNatureza and a
 * required integer column ApiEmail to Empresa, with Down dropping both.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CampoObservacaoPadraoNaturezaApiEmail : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing FiscalNatureza rows simply hold null after the column is
            // added.
            migrationBuilder.AddColumn<string>(
                name: "ObservacaoPadrao",
                table: "FiscalNatureza",
                type: "text",
                nullable: true);

            // Because the column is non-nullable, existing Empresa rows are filled with the
            // default 0 when it is added.
            migrationBuilder.AddColumn<int>(
                name: "ApiEmail",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it since Up ran.
            migrationBuilder.DropColumn(
                name: "ObservacaoPadrao",
                table: "FiscalNatureza");

            migrationBuilder.DropColumn(
                name: "ApiEmail",
                table: "Empresa");
        }
    }
}
