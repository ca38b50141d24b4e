using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#pragma warning restore CA1814

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250910002856_TabelasDesossas")]
    public partial class TabelasDesossas : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A deboning piece: the carcass product it comes from.
            migrationBuilder.CreateTable(
                name: "DesossaPeca",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomePeca = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DesossaPeca", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DesossaPeca_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A deboning operation: the piece weighed and the two stock movements it made (the
            // piece out, the cuts in), keyed by its Lancamento.
            migrationBuilder.CreateTable(
                name: "Desossa",
                columns: table => new
                {
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    DesossaPecaId = table.Column<Guid>(type: "uuid", nullable: false),
                    PesoPeca = table.Column<decimal>(type: "numeric", nullable: false),
                    MovimentacaoPecaId = table.Column<Guid>(type: "uuid", nullable: false),
                    MovimentacaoCorteId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Desossa", x => x.LancamentoId);
                    table.ForeignKey(
                        name: "FK_Desossa_DesossaPeca_DesossaPecaId",
                        column: x => x.DesossaPecaId,
                        principalTable: "DesossaPeca",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Desossa_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Desossa_MovimentacaoEstoque_MovimentacaoCorteId",
                        column: x => x.MovimentacaoCorteId,
                        principalTable: "MovimentacaoEstoque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Desossa_MovimentacaoEstoque_MovimentacaoPecaId",
                        column: x => x.MovimentacaoPecaId,
                        principalTable: "MovimentacaoEstoque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The cuts a piece yields, each as a share of the piece's weight.
            migrationBuilder.CreateTable(
                name: "DesossaPecaCorte",
                columns: table => new
                {
                    DesossaPecaId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Porcentagem = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DesossaPecaCorte", x => new { x.DesossaPecaId, x.ProdutoId });
                    table.ForeignKey(
                        name: "FK_DesossaPecaCorte_DesossaPeca_DesossaPecaId",
                        column: x => x.DesossaPecaId,
                        principalTable: "DesossaPeca",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_DesossaPecaCorte_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Desossa_DesossaPecaId",
                table: "Desossa",
                column: "DesossaPecaId");

            migrationBuilder.CreateIndex(
                name: "IX_Desossa_MovimentacaoCorteId",
                table: "Desossa",
                column: "MovimentacaoCorteId");

            migrationBuilder.CreateIndex(
                name: "IX_Desossa_MovimentacaoPecaId",
                table: "Desossa",
                column: "MovimentacaoPecaId");

            migrationBuilder.CreateIndex(
                name: "IX_DesossaPeca_ProdutoId",
                table: "DesossaPeca",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_DesossaPecaCorte_ProdutoId",
                table: "DesossaPecaCorte",
                column: "ProdutoId");

            // The stock-movement groups a deboning run books the piece out and the cuts in under.
            migrationBuilder.InsertData("MovimentacaoEstoqueGrupo", new[] { "Id", "NomeGrupo" }, new[] { "uuid", "character varying(150)" }, new object[] { MovimentacaoEstoqueGrupo.Factory.DesossaPecaId, "DESOSSA - PEÇA" });
            migrationBuilder.InsertData("MovimentacaoEstoqueGrupo", new[] { "Id", "NomeGrupo" }, new[] { "uuid", "character varying(150)" }, new object[] { MovimentacaoEstoqueGrupo.Factory.DesossaCorteId, "DESOSSA - CORTES" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData("MovimentacaoEstoqueGrupo", "Id", "uuid", MovimentacaoEstoqueGrupo.Factory.DesossaCorteId);
            migrationBuilder.DeleteData("MovimentacaoEstoqueGrupo", "Id", "uuid", MovimentacaoEstoqueGrupo.Factory.DesossaPecaId);
            migrationBuilder.DropTable(
                name: "Desossa");

            migrationBuilder.DropTable(
                name: "DesossaPecaCorte");

            migrationBuilder.DropTable(
                name: "DesossaPeca");
        }
    }
}
