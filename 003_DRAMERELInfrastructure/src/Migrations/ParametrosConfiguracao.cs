/*
 * Adds three non-nullable boolean columns to the Empresa table as an Entity Framework Core
 * migration for PostgreSQL, and removes them on rollback. Down drops exactly the columns Up adds,
 * so reverting restores the earlier schema.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ParametrosConfiguracao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false fills existing rows, since a NOT NULL column added to a table
            // that already has rows would otherwise fail.
            migrationBuilder.AddColumn<bool>(
                name: "DefaultImprimirVendaBobina",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "VendaCartaoDocumentoObrigatorio",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "VendaPixDocumentoObrigatorio",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards any values written to it since Up ran.
            migrationBuilder.DropColumn(
                name: "DefaultImprimirVendaBobina",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "VendaCartaoDocumentoObrigatorio",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "VendaPixDocumentoObrigatorio",
                table: "Empresa");
        }
    }
}
