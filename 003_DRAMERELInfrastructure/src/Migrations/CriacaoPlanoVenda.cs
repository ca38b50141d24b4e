/*
 * Creates the PlanoVenda table and its child table PlanoVendaParcela, which are linked by
 * PlanoVendaId through a cascading foreign key with an index on that column. Down drops both
 * tables again, child first.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20251201123024_CriacaoPlanoVenda")]
    public partial class CriacaoPlanoVenda : Migration
    {
        /// <summary>
        /// Sale payment plans: a plan for one kind of value (EspecieValor) from a minimum amount, and
        /// its instalments, each due a number of days after the sale.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Descricao is required and holds up to 500 characters. EspecieValor is stored as an
            // integer and ValorMinimo as numeric with no declared precision.
            migrationBuilder.CreateTable(
                name: "PlanoVenda",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Descricao = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    EspecieValor = table.Column<int>(type: "integer", nullable: false),
                    ValorMinimo = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The uuid key has no database default here, so every insert must carry its
                    // own Id.
                    table.PrimaryKey("PK_PlanoVenda", x => x.Id);
                });

            // Deleting a plan deletes its instalments.
            migrationBuilder.CreateTable(
                name: "PlanoVendaParcela",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PlanoVendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Dias = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // An instalment row holds only its plan and Dias. The foreign key needs
                    // PlanoVenda to exist already, which is why that table is created first.
                    table.PrimaryKey("PK_PlanoVendaParcela", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PlanoVendaParcela_PlanoVenda_PlanoVendaId",
                        column: x => x.PlanoVendaId,
                        principalTable: "PlanoVenda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index on the foreign key serves both the lookup of a plan's instalments and the
            // cascading delete.
            migrationBuilder.CreateIndex(
                name: "IX_PlanoVendaParcela_PlanoVendaId",
                table: "PlanoVendaParcela",
                column: "PlanoVendaId");
        }

        /// <summary>
        /// The child table is dropped before the parent, because its foreign key would block
        /// dropping PlanoVenda while PlanoVendaParcela still references it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "PlanoVendaParcela");

            migrationBuilder.DropTable(
                name: "PlanoVenda");
        }
    }
}
