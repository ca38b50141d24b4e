/*
 * Entity Framework Core migration that adds a Lacres table holding a required series string of up
 * to 50 characters and a creation timestamp for each row of the Bomba table. Up creates the table,
 * its foreign key and an index, and Down removes them all by dropping the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200306235421_Lacres")]
    public partial class Lacres : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Lacres",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    BombaId = table.Column<Guid>(nullable: false),
                    Serie = table.Column<string>(maxLength: 50, nullable: false),
                    DataCriacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lacres", x => x.Id);
                    // Cascade means deleting a Bomba row also deletes every Lacres row that points
                    // to it.
                    table.ForeignKey(
                        name: "FK_Lacres_Bomba_BombaId",
                        column: x => x.BombaId,
                        principalTable: "Bomba",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index on BombaId speeds up finding the Lacres rows for a given Bomba.
            migrationBuilder.CreateIndex(
                name: "IX_Lacres_BombaId",
                table: "Lacres",
                column: "BombaId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its keys and index, so no separate steps are needed.
            migrationBuilder.DropTable(
                name: "Lacres");
        }
    }
}
