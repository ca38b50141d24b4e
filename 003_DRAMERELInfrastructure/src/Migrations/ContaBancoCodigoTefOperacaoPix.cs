/*
 * An Entity Framework Core migration that adds an optional text column, CodigoTef, to the
 * ContaBanco table and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ContaBancoCodigoTefOperacaoPix : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and need no default value.
            migrationBuilder.AddColumn<string>(
                name: "CodigoTef",
                table: "ContaBanco",
                type: "text",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in the column.
            migrationBuilder.DropColumn(
                name: "CodigoTef",
                table: "ContaBanco");
        }
    }
}
