using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class Adiciona_TotalAcrescimo_Venda : Migration
    {
        /// <summary>
        /// The sale keeps the total of its surcharges.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Sales already stored get 0, so they read as having no surcharge.
            migrationBuilder.AddColumn<decimal>(
                name: "TotalAcrescimo",
                table: "Venda",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every stored surcharge total is lost. Running Up again gives 0, not the old values.
            migrationBuilder.DropColumn(
                name: "TotalAcrescimo",
                table: "Venda");
        }
    }
}
