using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191001204457_Controle_Fiscal")]
    public partial class Controle_Fiscal : Migration
    {
        /// <summary>
        /// Only creates the table; there is no Down override here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "FiscalAliquota",
                columns: table => new
                {
                    UfOrigem = table.Column<string>(nullable: false),
                    UfDestino = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    // Composite key of origin and destination: at most one row per ordered pair,
                    // so the pair in each direction is a separate row. Neither column may be null,
                    // since both belong to the key.
                    table.PrimaryKey("PK_FiscalAliquota", x => new { x.UfOrigem, x.UfDestino });
                });
        }
    }
}
