/*
 * An Entity Framework Core migration where Up adds two non-null columns to Empresa and creates the
 * VendaItemFicha table, keyed by Id and linked to VendaItem, and Down undoes the same three
 * changes. Neither step touches data already stored in VendaItem.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ControleFicha : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Empresa rows that already exist get false, since a non-null column needs a value for
            // every present row.
            migrationBuilder.AddColumn<bool>(
                name: "EmissaoFichaFinalizarPedido",
                table: "Empresa",
                nullable: false,
                defaultValue: false);

            // Empresa rows that already exist start this counter at 0.
            migrationBuilder.AddColumn<int>(
                name: "UltimaFichaProduto",
                table: "Empresa",
                nullable: false,
                defaultValue: 0);

            // Each ticket row belongs to one sold item and carries its ticket number; nothing here
            // makes VendaItemId or Codigo unique.
            migrationBuilder.CreateTable(
                name: "VendaItemFicha",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    VendaItemId = table.Column<Guid>(nullable: false),
                    Codigo = table.Column<int>(nullable: false),
                    Baixada = table.Column<bool>(nullable: false, defaultValue: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendaItemFicha", x => x.Id);
                    // With cascade delete, removing a VendaItem row also removes every
                    // VendaItemFicha row pointing at it.
                    table.ForeignKey(
                        name: "FK_VendaItemFicha_VendaItem_VendaItemId",
                        column: x => x.VendaItemId,
                        principalTable: "VendaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This index is not unique, so several rows may share one VendaItemId.
            migrationBuilder.CreateIndex(
                name: "IX_VendaItemFicha_VendaItemId",
                table: "VendaItemFicha",
                column: "VendaItemId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards all its rows, so a rollback loses stored ticket data.
            migrationBuilder.DropTable(
                name: "VendaItemFicha");

            // The values in both dropped Empresa columns are lost and not restored by a later Up,
            // which resets them to their defaults.
            migrationBuilder.DropColumn(
                name: "EmissaoFichaFinalizarPedido",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "UltimaFichaProduto",
                table: "Empresa");
        }
    }
}
