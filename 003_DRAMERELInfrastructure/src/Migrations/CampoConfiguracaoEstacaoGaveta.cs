/*
 * Entity Framework Core migration that adds a required boolean column Gaveta to the Estacao table
 * in Up and removes it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class CampoConfiguracaoEstacaoGaveta : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default of false fills it in for rows that
            // already exist when the migration runs.
            migrationBuilder.AddColumn<bool>(
                name: "Gaveta",
                table: "Estacao",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so running Up again resets every row
            // to false.
            migrationBuilder.DropColumn(
                name: "Gaveta",
                table: "Estacao");
        }
    }
}
