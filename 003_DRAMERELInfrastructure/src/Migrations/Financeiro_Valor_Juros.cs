/*
 * Schema step that adds a non-nullable ValorEspecie column to FinanceiroValor and a non-nullable
 * JurosDemora column to Empresa, and creates a FinanceiroValorJuro table holding one DataJuro per
 * FinanceiroValor row. Down removes the same three objects in the reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Financeiro_Valor_Juros : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The kind of value (cash, cheque, card...) of each receivable; existing rows are cash.
            migrationBuilder.AddColumn<int>(
                name: "ValorEspecie",
                table: "FinanceiroValor",
                type: "integer",
                nullable: false,
                defaultValue: 1);

            // Existing Empresa rows receive 0, which lets a non-nullable column be added to a
            // table that already has data.
            migrationBuilder.AddColumn<decimal>(
                name: "JurosDemora",
                table: "Empresa",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.CreateTable(
                name: "FinanceiroValorJuro",
                columns: table => new
                {
                    FinanceiroValorId = table.Column<Guid>(nullable: false),
                    DataJuro = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the foreign key itself, so each FinanceiroValor can have at most
                    // one FinanceiroValorJuro row, matching the one-to-one mapping in the model.
                    table.PrimaryKey("PK_FinanceiroValorJuro", x => x.FinanceiroValorId);
                    // Deleting a FinanceiroValor also deletes its FinanceiroValorJuro row.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorJuro_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Undoes Up in reverse order, so the table created last is dropped first.
            migrationBuilder.DropTable(
                name: "FinanceiroValorJuro");

            migrationBuilder.DropColumn(
                name: "JurosDemora",
                table: "Empresa");

            migrationBuilder.DropColumn(
                name: "ValorEspecie",
                table: "FinanceiroValor");
        }
    }
}
