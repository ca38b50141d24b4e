/*
 * Adds, as an Entity Framework Core migration, a PostgreSQL table that records price changes for
 * stock products. Each row ties a ProdutosEstoques row and a Lancamento row to a previous and a
 * current price, plus two integer codes. Up creates the table with its keys and two lookup
 * indexes, and Down drops it again.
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
    [Migration("20250910002855_LogAlteracoesCustos")]
    public partial class LogAlteracoesCustos : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column is non-nullable. The price columns are numeric with no precision or
            // scale, so PostgreSQL stores each decimal without rounding it to a fixed scale.
            migrationBuilder.CreateTable(
                name: "ProdutoEstoqueAlteracaoCusto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoEstoqueId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    OrigemAlteracaoPreco = table.Column<int>(type: "integer", nullable: false),
                    TipoPrecoAlterado = table.Column<int>(type: "integer", nullable: false),
                    PrecoAnterior = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoAtual = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // No database default is declared for Id, so each insert must supply its Guid.
                    table.PrimaryKey("PK_ProdutoEstoqueAlteracaoCusto", x => x.Id);
                    // Deleting a Lancamento row also deletes every cost-change row that points to
                    // it.
                    table.ForeignKey(
                        name: "FK_ProdutoEstoqueAlteracaoCusto_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a ProdutosEstoques row also deletes its cost-change rows. The
                    // constraint name is cut short with "~" to fit PostgreSQL's 63-byte identifier
                    // limit.
                    table.ForeignKey(
                        name: "FK_ProdutoEstoqueAlteracaoCusto_ProdutosEstoques_ProdutoEstoqu~",
                        column: x => x.ProdutoEstoqueId,
                        principalTable: "ProdutosEstoques",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns on its own. This index serves lookups
            // by LancamentoId and the cascade delete from Lancamento.
            migrationBuilder.CreateIndex(
                name: "IX_ProdutoEstoqueAlteracaoCusto_LancamentoId",
                table: "ProdutoEstoqueAlteracaoCusto",
                column: "LancamentoId");

            // Serves lookups by product and the cascade delete from ProdutosEstoques.
            migrationBuilder.CreateIndex(
                name: "IX_ProdutoEstoqueAlteracaoCusto_ProdutoEstoqueId",
                table: "ProdutoEstoqueAlteracaoCusto",
                column: "ProdutoEstoqueId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its keys and indexes, so no separate drops are
            // needed, but every stored cost-change row is lost.
            migrationBuilder.DropTable(
                name: "ProdutoEstoqueAlteracaoCusto");
        }
    }
}
