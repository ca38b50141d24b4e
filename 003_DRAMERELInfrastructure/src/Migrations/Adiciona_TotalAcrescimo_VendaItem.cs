/*
 * An Entity Framework Core migration that adds a required decimal TotalAcrescimo column to the
 * VendaItem table, and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
namespace DRAMEREL.Infrastructure.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;


public partial class Adiciona_TotalAcrescimo_VendaItem: Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is non-nullable, so existing rows receive the default value 0.
        migrationBuilder.AddColumn<decimal>(
            name: "TotalAcrescimo",
            table: "VendaItem",
            nullable: false,
            defaultValue: 0m);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards every stored value, so a later Up restores only zeros.
        migrationBuilder.DropColumn(
            name: "TotalAcrescimo",
            table: "VendaItem");
    }
}
