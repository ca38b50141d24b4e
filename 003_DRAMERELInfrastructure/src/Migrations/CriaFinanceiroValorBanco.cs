/*
 * Creates, with Entity Framework Core, a FinanceiroValorBanco table whose rows each share their Id
 * with a FinanceiroValor row and point to a ContaBanco account, with a status and an optional
 * conciliation id of up to 40 characters. Down removes the table again.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201227030037_CriaFinanceiroValorBanco")]
    public partial class CriaFinanceiroValorBanco : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "FinanceiroValorBanco",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ContaBancoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    IdConciliacao = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: true)
                },
                constraints: table =>
                {
                    // Id is both primary key and foreign key to FinanceiroValor, so a
                    // FinanceiroValor row has at most one matching row here.
                    table.PrimaryKey("PK_FinanceiroValorBanco", x => x.Id);
                    // Deleting a ContaBanco row deletes every row here that references it.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorBanco_ContaBanco_ContaBancoId",
                        column: x => x.ContaBancoId,
                        principalTable: "ContaBanco",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a FinanceiroValor row also deletes its matching row here.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorBanco_FinanceiroValor_Id",
                        column: x => x.Id,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Supports finding rows by bank account.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorBanco_ContaBancoId",
                table: "FinanceiroValorBanco",
                column: "ContaBancoId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its keys and index, undoing all of Up.
            migrationBuilder.DropTable(
                name: "FinanceiroValorBanco");
        }
    }
}
