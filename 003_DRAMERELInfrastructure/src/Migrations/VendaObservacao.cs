/*
 * Entity Framework Core migration that adds a VendaObservacao table holding one required note of
 * up to 3000 characters per Venda row, and drops it on rollback.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20211016013624_VendaObservacao")]
    public partial class VendaObservacao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "VendaObservacao",
                columns: table => new
                {
                    VendaId = table.Column<Guid>(nullable: false),
                    Observacao = table.Column<string>(maxLength: 3000, nullable: false)
                },
                constraints: table =>
                {
                    // The key is VendaId itself, so each Venda can have at most one observation
                    // row.
                    table.PrimaryKey("PK_VendaObservacao", x => x.VendaId);
                    // A VendaId must match an existing Venda.Id, and deleting that Venda deletes
                    // its observation too.
                    table.ForeignKey(
                        name: "FK_VendaObservacao_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored observation, but the Venda rows stay.
            migrationBuilder.DropTable(
                name: "VendaObservacao");
        }
    }
}
