/*
 * Creates the LmcCompraProduto join table, which pairs Lmc rows with CompraProduto rows through
 * two required integer keys. EF Core runs Up when this migration, tied to DRAMERELContext by its
 * attributes, is applied.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// Migration LmcCompraProdutos
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201119135038_LmcCompraProdutos")]
    public partial class LmcCompraProdutos : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {

            migrationBuilder.CreateTable(
                name: "LmcCompraProduto",
                columns: table => new
                {
                    LmcId = table.Column<int>(nullable: false),
                    CompraProdutoId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key over both columns allows each Lmc and CompraProduto pair
                    // only once, so inserting a duplicate pair fails.
                    table.PrimaryKey("PK_LmcCompraProduto", x => new { x.LmcId, x.CompraProdutoId });
                    // Deleting a CompraProduto row removes its link rows here by cascade.
                    table.ForeignKey(
                        name: "FK_LmcCompraProduto_CompraProduto_CompraProdutoId",
                        column: x => x.CompraProdutoId,
                        principalTable: "CompraProduto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an Lmc row likewise removes its link rows. Both referenced tables
                    // must already exist when this table is created.
                    table.ForeignKey(
                        name: "FK_LmcCompraProduto_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });


        }
    }
}
