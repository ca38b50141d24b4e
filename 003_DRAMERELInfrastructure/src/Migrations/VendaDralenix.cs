using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201208235253_VendaDralenix")]
    public partial class VendaDralenix : Migration
    {
        /// <summary>
        /// Keeps, for a sale that came from a Dralenix order, the date of that order; one row per sale.
        /// The company gets its Dralenix internal code and token, both optional.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "DralenixCodigoInterno",
                table: "Empresa",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "DralenixToken",
                table: "Empresa",
                type: "text",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "VendaDralenix",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataPedido = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendaDralenix", x => x.Id);
                    table.ForeignKey(
                        name: "FK_VendaDralenix_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_VendaDralenix_VendaId",
                table: "VendaDralenix",
                column: "VendaId",
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "VendaDralenix");

            migrationBuilder.DropColumn(
                name: "DralenixCodigoInterno",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "DralenixToken",
                table: "Empresa");
        }
    }
}
