using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200315165715_AdicionaAutorizadosVeiculosMotoristas_Conveniados")]
    public partial class AdicionaAutorizadosVeiculosMotoristas_Conveniados : Migration
    {
        /// <summary>
        /// Creates only the link table. The composite key lets a client hold many agreements but
        /// never the same pair twice; the pair (A, B) and the pair (B, A) are separate rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "ClienteConveniado",
                columns: table => new
                {
                    ClienteId = table.Column<long>(type: "bigint", nullable: false),
                    ConveniadoClienteId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Key order puts ClienteId first, so lookups by client can use the primary key
                    // index.
                    table.PrimaryKey("PK_ClienteConveniado", x => new { x.ClienteId, x.ConveniadoClienteId });
                    table.ForeignKey(
                        name: "FK_ClienteConveniado_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Both keys cascade from the same Cliente table, so deleting a client removes
                    // its links from either side.
                    table.ForeignKey(
                        name: "FK_ClienteConveniado_Cliente_ConveniadoClienteId",
                        column: x => x.ConveniadoClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
