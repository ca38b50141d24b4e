using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207144127_FracaoUnitariaUnidadeMedida")]
    public partial class FracaoUnitariaUnidadeMedida : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Fraction of the base unit one unit holds; the sold-products report multiplies the
            // quantity by it. Existing units start at 0 until set.
            migrationBuilder.AddColumn<decimal>(
                name: "FracaoUnitaria",
                table: "Unidade",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "FracaoUnitaria",
                table: "Unidade");
        }
    }
}
