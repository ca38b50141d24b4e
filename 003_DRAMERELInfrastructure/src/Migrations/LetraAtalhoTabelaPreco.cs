/*
 * Adds a nullable text column LetraAtalho to the TabelaPreco table when applied, and Down drops it
 * again on rollback.
 */
#pragma warning disable CS1591

namespace DRAMEREL.Infrastructure.Migrations;

using Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

public partial class LetraAtalhoTabelaPreco : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Being nullable, existing rows take null and need no default value.
        migrationBuilder.AddColumn<string>(
                name: "LetraAtalho",
                table: "TabelaPreco",
                type: "text",
                nullable: true
        );
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards any values stored in it.
        migrationBuilder.DropColumn(
                name: "LetraAtalho",
                table: "TabelaPreco"
        );
    }
}
