/*
 * EF Core migration that reshapes the stock-movement schema. Up moves the link from movements to
 * their group off the MovimentacaoGrupoId key and index and onto a LancamentoId key. It also caps
 * Observacao at 5000 characters, adds a MovimentacaoEstoqueProduto table of product lines tied to
 * a movement and a product, and seeds one group row named IMPORTACAO. Down undoes the schema steps
 * in reverse order. The uuid, numeric and text column types are PostgreSQL types.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200113161450_MovimentacaoEstoque")]
    public partial class MovimentacaoEstoque : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // After this drop and the index drop below, MovimentacaoGrupoId has no constraint or
            // index left from this migration; Down recreates both.
            migrationBuilder.DropForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_MovimentacaoGr~",
                table: "MovimentacaoEstoque");

            migrationBuilder.DropIndex(
                name: "IX_MovimentacaoEstoque_MovimentacaoGrupoId",
                table: "MovimentacaoEstoque");

            // Only the type changes, from unbounded text to at most 5000 characters; nullability
            // stays true on both sides, so null notes are still allowed.
            migrationBuilder.AlterColumn<string>(
                name: "Observacao",
                table: "MovimentacaoEstoque",
                maxLength: 5000,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // Each row is one product inside one movement. Preco, Quantidade and Total are all
            // required numeric columns with no precision or scale given.
            migrationBuilder.CreateTable(
                name: "MovimentacaoEstoqueProduto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MovimentacaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    Total = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MovimentacaoEstoqueProduto", x => x.Id);
                    // Cascade means deleting a movement also deletes all of its product rows.
                    table.ForeignKey(
                        name: "FK_MovimentacaoEstoqueProduto_MovimentacaoEstoque_Movimentacao~",
                        column: x => x.MovimentacaoId,
                        principalTable: "MovimentacaoEstoque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade here means deleting a product removes every line that references it,
                    // in any movement.
                    table.ForeignKey(
                        name: "FK_MovimentacaoEstoqueProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each foreign key column gets its own index, so lines can be found by movement or by
            // product.
            migrationBuilder.CreateIndex(
                name: "IX_MovimentacaoEstoqueProduto_MovimentacaoId",
                table: "MovimentacaoEstoqueProduto",
                column: "MovimentacaoId");

            migrationBuilder.CreateIndex(
                name: "IX_MovimentacaoEstoqueProduto_ProdutoId",
                table: "MovimentacaoEstoqueProduto",
                column: "ProdutoId");

            // Replaces the dropped group link. Deleting a group row now cascades to every movement
            // whose LancamentoId points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_LancamentoId",
                table: "MovimentacaoEstoque",
                column: "LancamentoId",
                principalTable: "MovimentacaoEstoqueGrupo",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            //Insert
            migrationBuilder.InsertData(
                table: "MovimentacaoEstoqueGrupo",
                columns: new[] { "Id", "NomeGrupo" },
                values: new object[] { Guid.Empty, "IMPORTACAO" });
        }

        /// <summary>
        /// Down runs Up's schema steps backwards: the new key goes first, then the new table, then
        /// the column type is restored.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_LancamentoId",
                table: "MovimentacaoEstoque");

            migrationBuilder.DropTable(
                name: "MovimentacaoEstoqueProduto");

            // Returns Observacao to unbounded text while keeping it nullable.
            migrationBuilder.AlterColumn<string>(
                name: "Observacao",
                table: "MovimentacaoEstoque",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 5000,
                oldNullable: true);

            // The old index is rebuilt before its foreign key is re-added, the mirror of the order
            // Up dropped them in.
            migrationBuilder.CreateIndex(
                name: "IX_MovimentacaoEstoque_MovimentacaoGrupoId",
                table: "MovimentacaoEstoque",
                column: "MovimentacaoGrupoId");

            migrationBuilder.AddForeignKey(
                name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_MovimentacaoGr~",
                table: "MovimentacaoEstoque",
                column: "MovimentacaoGrupoId",
                principalTable: "MovimentacaoEstoqueGrupo",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
