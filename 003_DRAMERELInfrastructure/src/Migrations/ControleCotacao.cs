/*
 * Entity Framework Core migration that adds four PostgreSQL tables. Cotacao rows hang off an
 * existing Lancamento row. CotacaoFornecedor links each Cotacao to Fornecedor rows, and
 * CotacaoProduto links it to Produto rows with a quantity. CotacaoFornecedorProduto holds, per
 * supplier link and product, the quantity, bonus, price and totals. Up creates the tables parents
 * first and then indexes the foreign key columns, so Lancamento, Fornecedor and Produto must
 * already exist. Down drops the tables in reverse order.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ControleCotacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every foreign key in this migration cascades, so deleting a Lancamento row removes
            // its Cotacao rows and, through the child tables below, their supplier and product
            // rows too.
            migrationBuilder.CreateTable(
                name: "Cotacao",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Descricao = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Cotacao", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Cotacao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each supplier link has its own surrogate Id, so the schema alone does not reject a
            // second row with the same CotacaoId and FornecedorId.
            migrationBuilder.CreateTable(
                name: "CotacaoFornecedor",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CotacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    FornecedorId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CotacaoFornecedor", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CotacaoFornecedor_Cotacao_CotacaoId",
                        column: x => x.CotacaoId,
                        principalTable: "Cotacao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // This gives CotacaoFornecedor a second cascade path, so deleting a Fornecedor
                    // also removes its links to every Cotacao and their CotacaoFornecedorProduto
                    // rows; PostgreSQL accepts multiple cascade paths into one table.
                    table.ForeignKey(
                        name: "FK_CotacaoFornecedor_Fornecedor_FornecedorId",
                        column: x => x.FornecedorId,
                        principalTable: "Fornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Quantidade is plain numeric with no precision or scale, so PostgreSQL keeps the
            // decimal value at whatever precision is written.
            migrationBuilder.CreateTable(
                name: "CotacaoProduto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CotacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CotacaoProduto", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CotacaoProduto_Cotacao_CotacaoId",
                        column: x => x.CotacaoId,
                        principalTable: "Cotacao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CotacaoProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // All columns are non-nullable, so each insert must supply every figure. The totals
            // are stored values, and nothing in this schema derives them from Quantidade or Preco.
            migrationBuilder.CreateTable(
                name: "CotacaoFornecedorProduto",
                columns: table => new
                {
                    CotacaoFornecedorId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    Bonificacao = table.Column<decimal>(type: "numeric", nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalBruto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalSubstituicao = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIpi = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows only one row per product per supplier link. Its
                    // leading column also serves lookups by CotacaoFornecedorId, which is why only
                    // ProdutoId gets a separate index below.
                    table.PrimaryKey("PK_CotacaoFornecedorProduto", x => new { x.CotacaoFornecedorId, x.ProdutoId });
                    // The name ends in "~" because it was shortened to fit PostgreSQL's 63-byte
                    // identifier limit. Anything that later drops or renames this constraint must
                    // use this exact shortened name.
                    table.ForeignKey(
                        name: "FK_CotacaoFornecedorProduto_CotacaoFornecedor_CotacaoFornecedo~",
                        column: x => x.CotacaoFornecedorId,
                        principalTable: "CotacaoFornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CotacaoFornecedorProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each foreign key column is indexed so that joins and cascaded deletes from the
            // parent tables can find child rows without scanning the whole child table.
            migrationBuilder.CreateIndex(
                name: "IX_Cotacao_LancamentoId",
                table: "Cotacao",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_CotacaoFornecedor_CotacaoId",
                table: "CotacaoFornecedor",
                column: "CotacaoId");

            migrationBuilder.CreateIndex(
                name: "IX_CotacaoFornecedor_FornecedorId",
                table: "CotacaoFornecedor",
                column: "FornecedorId");

            migrationBuilder.CreateIndex(
                name: "IX_CotacaoProduto_CotacaoId",
                table: "CotacaoProduto",
                column: "CotacaoId");

            migrationBuilder.CreateIndex(
                name: "IX_CotacaoProduto_ProdutoId",
                table: "CotacaoProduto",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_CotacaoFornecedorProduto_ProdutoId",
                table: "CotacaoFornecedorProduto",
                column: "ProdutoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped children first, because PostgreSQL refuses to drop a table that
            // other tables' foreign keys still reference. Dropping a table also removes its
            // indexes and constraints, so none are dropped separately.
            migrationBuilder.DropTable(
                name: "CotacaoFornecedorProduto");

            migrationBuilder.DropTable(
                name: "CotacaoProduto");

            // CotacaoFornecedor can only go after CotacaoFornecedorProduto, whose key references
            // it.
            migrationBuilder.DropTable(
                name: "CotacaoFornecedor");

            // Cotacao goes last. The Lancamento, Fornecedor and Produto tables it and its children
            // referenced are left untouched.
            migrationBuilder.DropTable(
                name: "Cotacao");
        }
    }
}
