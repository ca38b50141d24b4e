/*
 * Entity Framework Core migration that adds a required integer NumeroOrdem column to the
 * OrcamentoItem table and removes it again on rollback.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class OrdemItemOcamento : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already in the table get 0, because a non-nullable column needs a value for
            // each existing row.
            migrationBuilder.AddColumn<int>(
                name: "NumeroOrdem",
                table: "OrcamentoItem",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any NumeroOrdem values stored since Up are lost, and running Up again sets every row
            // back to 0.
            migrationBuilder.DropColumn(
                name: "NumeroOrdem",
                table: "OrcamentoItem");
        }
    }
}
