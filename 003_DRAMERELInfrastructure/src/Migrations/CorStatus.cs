/*
 * Entity Framework Core migration that adds a nullable text column named CorStatus to both the
 * OrdemServicoStatus and OrdemServico tables, and drops both columns on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20230706153059_CorStatus")]
    public partial class CorStatus : Migration
    {
        /// <summary>
        /// Both columns are nullable, so existing rows get null and no default value is needed.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "CorStatus",
                table: "OrdemServicoStatus",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CorStatus",
                table: "OrdemServico",
                type: "text",
                nullable: true);
        }

        /// <summary>
        /// Reverses Up by dropping each added column, and any values stored in them are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CorStatus",
                table: "OrdemServicoStatus");

            migrationBuilder.DropColumn(
                name: "CorStatus",
                table: "OrdemServico");
        }
    }
}
