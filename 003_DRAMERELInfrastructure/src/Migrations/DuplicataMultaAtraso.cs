/*
 * Adds a required numeric column DuplicataMulta to the Empresa table in Up, and Down drops it
 * again so a rollback restores the earlier schema.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class DuplicataMultaAtraso : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Empresa rows get the default value 0.
            migrationBuilder.AddColumn<decimal>(
                name: "DuplicataMulta",
                table: "Empresa",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in it.
            migrationBuilder.DropColumn(
                name: "DuplicataMulta",
                table: "Empresa");
        }
    }
}
