/*
 * Creates the tables for stock counts when the migration is applied. A Balanco row ties a company
 * to a Lancamento. Under it sit a one-to-one BalancoConclusao that points at a
 * MovimentacaoEstoque, per-product BalancoResultado rows, and a chain of sections, per-employee
 * counts, count operations and operation items. Tables are created parents first so each foreign
 * key names a table that already exists, and the indexes follow once all tables are in place. Each
 * foreign key cascades on delete, so removing a Balanco removes its whole tree.
 */
#region

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#endregion

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20221018193533_Balanco")]
    public partial class Balanco : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column<T>() with no nullable argument makes the column NOT NULL, and that holds for
            // every column in this migration. Store types are left to the provider's default
            // mapping. Status is a plain int with no check constraint, so any integer is accepted.
            migrationBuilder.CreateTable(
                "Balanco",
                table => new
                {
                    Id = table.Column<Guid>(),
                    LancamentoId = table.Column<Guid>(),
                    EmpresaId = table.Column<byte>(),
                    QuantidadeSecoes = table.Column<int>(),
                    Status = table.Column<int>(),
                    QuantidadeContagens = table.Column<int>()
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Balanco", x => x.Id);
                    // EmpresaId is a byte column, so Empresa.Id must have a matching type for this
                    // constraint to be created.
                    table.ForeignKey(
                        "FK_Balanco_Empresa_EmpresaId",
                        x => x.EmpresaId,
                        "Empresa",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Lancamento is also referenced from BalancoSecaoContagemOperacao, so deleting
                    // a Lancamento cascades along two paths: into Balanco and into count
                    // operations.
                    table.ForeignKey(
                        "FK_Balanco_Lancamento_LancamentoId",
                        x => x.LancamentoId,
                        "Lancamento",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                "BalancoConclusao",
                table => new
                {
                    BalancoId = table.Column<Guid>(),
                    MovimentacaoEstoqueId = table.Column<Guid>()
                },
                constraints: table =>
                {
                    // BalancoId is both primary key and foreign key, so a Balanco has at most one
                    // conclusion row. MovimentacaoEstoqueId gets only a non-unique index, so
                    // several conclusions may share one stock movement.
                    table.PrimaryKey("PK_BalancoConclusao", x => x.BalancoId);
                    table.ForeignKey(
                        "FK_BalancoConclusao_Balanco_BalancoId",
                        x => x.BalancoId,
                        "Balanco",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        "FK_BalancoConclusao_MovimentacaoEstoque_MovimentacaoEstoqueId",
                        x => x.MovimentacaoEstoqueId,
                        "MovimentacaoEstoque",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One result row per product per stock count: counted quantity against stock on hand.
            // Deleting the Balanco or the Produto removes its result rows.
            migrationBuilder.CreateTable(
                "BalancoResultado",
                table => new
                {
                    ProdutoId = table.Column<Guid>(),
                    BalancoId = table.Column<Guid>(),
                    Contado = table.Column<decimal>(),
                    Estoque = table.Column<decimal>()
                },
                constraints: table =>
                {
                    // BalancoId leads the composite key, so the results of one count are
                    // contiguous in key order. Inserting the same (BalancoId, ProdutoId) pair
                    // twice fails with a key violation.
                    table.PrimaryKey("PK_BalancoResultado", x => new { x.BalancoId, x.ProdutoId });
                    table.ForeignKey(
                        "FK_BalancoResultado_Balanco_BalancoId",
                        x => x.BalancoId,
                        "Balanco",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        "FK_BalancoResultado_Produto_ProdutoId",
                        x => x.ProdutoId,
                        "Produto",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // NumeroSecao has no uniqueness constraint, so the database accepts two sections with
            // the same number in one Balanco.
            migrationBuilder.CreateTable(
                "BalancoSecao",
                table => new
                {
                    Id = table.Column<Guid>(),
                    BalancoId = table.Column<Guid>(),
                    NumeroSecao = table.Column<int>()
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BalancoSecao", x => x.Id);
                    table.ForeignKey(
                        "FK_BalancoSecao_Balanco_BalancoId",
                        x => x.BalancoId,
                        "Balanco",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row records which Funcionario did one numbered counting pass of a section.
            // NumeroContagem is not constrained to be unique within its section.
            migrationBuilder.CreateTable(
                "BalancoSecaoContagem",
                table => new
                {
                    Id = table.Column<Guid>(),
                    BalancoSecaoId = table.Column<Guid>(),
                    FuncionarioId = table.Column<Guid>(),
                    NumeroContagem = table.Column<int>()
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BalancoSecaoContagem", x => x.Id);
                    table.ForeignKey(
                        "FK_BalancoSecaoContagem_BalancoSecao_BalancoSecaoId",
                        x => x.BalancoSecaoId,
                        "BalancoSecao",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Funcionario cascades to that employee's counts, and through the
                    // operation and item tables to everything recorded under them.
                    table.ForeignKey(
                        "FK_BalancoSecaoContagem_Funcionario_FuncionarioId",
                        x => x.FuncionarioId,
                        "Funcionario",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The foreign-key column is named BalancoSessaoContagemId, and the constraint and
            // index below refer to it by exactly that name.
            migrationBuilder.CreateTable(
                "BalancoSecaoContagemOperacao",
                table => new
                {
                    Id = table.Column<Guid>(),
                    BalancoSessaoContagemId = table.Column<Guid>(),
                    LancamentoId = table.Column<Guid>()
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BalancoSecaoContagemOperacao", x => x.Id);
                    // EF Core shortens identifiers longer than the provider allows and marks the
                    // cut with "~". The database stores the shortened name, so a later migration
                    // that drops or renames this constraint must use it verbatim.
                    table.ForeignKey(
                        "FK_BalancoSecaoContagemOperacao_BalancoSecaoContagem_BalancoSe~",
                        x => x.BalancoSessaoContagemId,
                        "BalancoSecaoContagem",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        "FK_BalancoSecaoContagemOperacao_Lancamento_LancamentoId",
                        x => x.LancamentoId,
                        "Lancamento",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The key is the surrogate Id, so one operation may hold several rows for the same
            // Produto. Their Quantidade values are not merged by the database.
            migrationBuilder.CreateTable(
                "BalancoSecaoContagemOperacaoItem",
                table => new
                {
                    Id = table.Column<Guid>(),
                    BalancoSecaoContagemOperacaoId = table.Column<Guid>(),
                    ProdutoId = table.Column<Guid>(),
                    Quantidade = table.Column<decimal>()
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BalancoSecaoContagemOperacaoItem", x => x.Id);
                    table.ForeignKey(
                        "FK_BalancoSecaoContagemOperacaoItem_BalancoSecaoContagemOperac~",
                        x => x.BalancoSecaoContagemOperacaoId,
                        "BalancoSecaoContagemOperacao",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        "FK_BalancoSecaoContagemOperacaoItem_Produto_ProdutoId",
                        x => x.ProdutoId,
                        "Produto",
                        "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CreateIndex defaults to non-unique. Each of the eleven indexes covers a foreign-key
            // column that does not lead its table's primary key, so cascading deletes and joins
            // can find child rows without scanning.
            migrationBuilder.CreateIndex(
                "IX_Balanco_EmpresaId",
                "Balanco",
                "EmpresaId");

            migrationBuilder.CreateIndex(
                "IX_Balanco_LancamentoId",
                "Balanco",
                "LancamentoId");

            // BalancoConclusao.BalancoId needs no index because its primary key already covers it.
            migrationBuilder.CreateIndex(
                "IX_BalancoConclusao_MovimentacaoEstoqueId",
                "BalancoConclusao",
                "MovimentacaoEstoqueId");

            // The primary key covers lookups by BalancoId; ProdutoId gets its own index.
            migrationBuilder.CreateIndex(
                "IX_BalancoResultado_ProdutoId",
                "BalancoResultado",
                "ProdutoId");

            migrationBuilder.CreateIndex(
                "IX_BalancoSecao_BalancoId",
                "BalancoSecao",
                "BalancoId");

            migrationBuilder.CreateIndex(
                "IX_BalancoSecaoContagem_BalancoSecaoId",
                "BalancoSecaoContagem",
                "BalancoSecaoId");

            migrationBuilder.CreateIndex(
                "IX_BalancoSecaoContagem_FuncionarioId",
                "BalancoSecaoContagem",
                "FuncionarioId");

            // A delete of a BalancoSecaoContagem looks up its operation rows through this index.
            migrationBuilder.CreateIndex(
                "IX_BalancoSecaoContagemOperacao_BalancoSessaoContagemId",
                "BalancoSecaoContagemOperacao",
                "BalancoSessaoContagemId");

            migrationBuilder.CreateIndex(
                "IX_BalancoSecaoContagemOperacao_LancamentoId",
                "BalancoSecaoContagemOperacao",
                "LancamentoId");

            // This index name is also cut with "~" and must be referenced in that shortened form.
            migrationBuilder.CreateIndex(
                "IX_BalancoSecaoContagemOperacaoItem_BalancoSecaoContagemOperac~",
                "BalancoSecaoContagemOperacaoItem",
                "BalancoSecaoContagemOperacaoId");

            // When a Produto is deleted, this index lets the cascade find its item rows, in the
            // same way the BalancoResultado ProdutoId index does.
            migrationBuilder.CreateIndex(
                "IX_BalancoSecaoContagemOperacaoItem_ProdutoId",
                "BalancoSecaoContagemOperacaoItem",
                "ProdutoId");
        }
    }
}
