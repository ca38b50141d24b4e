/*
 * EF Core migration that adds the VendaCupomArquivado table, keyed by a sale's Id; Up runs when
 * the migration is applied and Down when it is reverted.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210630173716_IncluirVendaCupomArquivado")]
    public partial class IncluirVendaCupomArquivado : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "VendaCupomArquivado",
                columns: table => new
                {
                    VendaId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // VendaId is both primary key and foreign key, so each Venda row has at most
                    // one row here.
                    table.PrimaryKey("PK_VendaCupomArquivado", x => x.VendaId);
                    // Cascade delete removes this row when its Venda row is deleted.
                    table.ForeignKey(
                        name: "FK_VendaCupomArquivado_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards all its rows; Venda is left unchanged.
            migrationBuilder.DropTable(
                name: "VendaCupomArquivado");
        }
    }
}
