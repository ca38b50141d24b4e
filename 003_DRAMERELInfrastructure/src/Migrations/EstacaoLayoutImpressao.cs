/*
 * Entity Framework Core migration that adds an integer print-layout column to Estacao, plus a
 * nullable byte array and a boolean to Empresa. Down removes the same three columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class EstacaoLayoutImpressao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows that already exist get the default 1.
            migrationBuilder.AddColumn<int>(
                name: "LayoutImpressao",
                table: "Estacao",
                nullable: false,
                defaultValue: 1);

            migrationBuilder.AddColumn<byte[]>(
                name: "Logotipo",
                table: "Empresa",
                nullable: true);

            // Existing Empresa rows start with false.
            migrationBuilder.AddColumn<bool>(
                name: "ObservacaoItemVenda",
                table: "Empresa",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Rolling back drops these columns, and any values stored in them are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "LayoutImpressao",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "Logotipo",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "ObservacaoItemVenda",
                table: "Empresa");
        }
    }
}
