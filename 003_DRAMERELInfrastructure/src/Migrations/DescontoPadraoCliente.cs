/*
 * Adds a required decimal column DescontoPadrao to the Cliente table when the migration is
 * applied, and removes it on rollback, so Up and Down mirror each other.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class DescontoPadraoCliente : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is not nullable, rows that already exist are filled with the
            // default of 0.
            migrationBuilder.AddColumn<decimal>(
                name: "DescontoPadrao",
                table: "Cliente",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes the column together with any discount values stored in it.
            migrationBuilder.DropColumn(
                name: "DescontoPadrao",
                table: "Cliente");
        }
    }
}
