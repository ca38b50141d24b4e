/*
 * EF Core migration that adds two required boolean columns, ImprimirPromissoriaOpcional and
 * ValidarClienteTelefoneUnico, to the Empresa table, with Down dropping them again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ParametrosImprimiDuplicataOpcionalValidarClienteUnicoTelefone : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of false fills every existing
            // Empresa row, so the column can be added to a populated table without a separate
            // backfill.
            migrationBuilder.AddColumn<bool>(
                name: "ImprimirPromissoriaOpcional",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Existing rows likewise get false here.
            migrationBuilder.AddColumn<bool>(
                name: "ValidarClienteTelefoneUnico",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in these columns since Up ran.
            migrationBuilder.DropColumn(
                name: "ImprimirPromissoriaOpcional",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "ValidarClienteTelefoneUnico",
                table: "Empresa");
        }
    }
}
