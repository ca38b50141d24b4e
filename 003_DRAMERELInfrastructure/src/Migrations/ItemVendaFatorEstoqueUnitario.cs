/*
 * EF Core migration that adds a non-nullable decimal column FatorEstoqueUnitario to the VendaItem
 * table in Up and drops it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ItemVendaFatorEstoqueUnitario : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows that already exist need a value. The default of
            // 1 fills each of them.
            migrationBuilder.AddColumn<decimal>(
                name: "FatorEstoqueUnitario",
                table: "VendaItem",
                nullable: false,
                defaultValue: 1m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored factors. Running Up again restores every row
            // to 1.
            migrationBuilder.DropColumn(
                name: "FatorEstoqueUnitario",
                table: "VendaItem");
        }
    }
}
