/*
 * Entity Framework Core migration that adds the VendaEfetivacao table, linking a Venda row to a
 * Lancamento row one-to-one. Up builds the table, its two cascading foreign keys and a unique
 * index, and Down removes all of it. The uuid column type ties the generated SQL to a PostgreSQL
 * provider.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220525132536_VendaEfetivacao")]
    public partial class VendaEfetivacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One row per finalised sale, pointing at the posting (Lancamento) of its receivables;
            // VendaId is both the key and the link to the sale.
            migrationBuilder.CreateTable(
                name: "VendaEfetivacao",
                columns: table => new
                {
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Keying on VendaId makes a second row for the same sale fail with a
                    // primary-key violation, so an existing link must be updated or deleted rather
                    // than added again.
                    table.PrimaryKey("PK_VendaEfetivacao", x => x.VendaId);
                    // Deleting the Lancamento removes this link row too, while the sale itself
                    // stays.
                    table.ForeignKey(
                        name: "FK_VendaEfetivacao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting the Venda likewise removes its link row but leaves the Lancamento
                    // it pointed at.
                    table.ForeignKey(
                        name: "FK_VendaEfetivacao_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A posting finalises at most one sale.
            migrationBuilder.CreateIndex(
                name: "IX_VendaEfetivacao_LancamentoId",
                table: "VendaEfetivacao",
                column: "LancamentoId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its keys and unique index, so no separate DropIndex is
            // needed.
            migrationBuilder.DropTable(
                name: "VendaEfetivacao");
        }
    }
}
