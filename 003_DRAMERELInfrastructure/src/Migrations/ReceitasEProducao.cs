/*
 * Adds recipes and production runs to the database schema as an Entity Framework Core migration,
 * using PostgreSQL column types. Up creates Receita first, because both ReceitaIngrediente and
 * Producao hold foreign keys into it. It then adds the indexes, inserts the recipe and production
 * access functions, and seeds two stock-movement groups. Down undoes all of this in reverse: it
 * deletes the seeded rows and functions first, then drops the tables so that every referencing
 * table goes before the table it points to.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ReceitasEProducao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A recipe belongs to one produced product through ProdutoId. NomeReceita is the only
            // nullable column, and QuantidadeUnidade is a required numeric with no fixed
            // precision.
            migrationBuilder.CreateTable(
                name: "Receita",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeReceita = table.Column<string>(type: "text", nullable: true),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    QuantidadeUnidade = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Receita", x => x.Id);
                    // Cascade means deleting a Produto also deletes its recipes, and through the
                    // cascades below, their ingredients and production runs.
                    table.ForeignKey(
                        name: "FK_Receita_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A production run consumes the ingredients of a recipe (one stock movement) and yields
            // the produced product (another).
            migrationBuilder.CreateTable(
                name: "Producao",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ReceitaId = table.Column<Guid>(type: "uuid", nullable: false),
                    MovimentacaoIngredienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    MovimentacaoProducaoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    QuantidadeProduzida = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalCusto = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Producao", x => x.Id);
                    // Deleting the Lancamento a production run hangs off removes that run as well.
                    table.ForeignKey(
                        name: "FK_Producao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // The ingredient-consumption movement and the output movement both point at
                    // MovimentacaoEstoque. Deleting either movement row deletes the whole
                    // production run.
                    table.ForeignKey(
                        name: "FK_Producao_MovimentacaoEstoque_MovimentacaoIngredienteId",
                        column: x => x.MovimentacaoIngredienteId,
                        principalTable: "MovimentacaoEstoque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Producao_MovimentacaoEstoque_MovimentacaoProducaoId",
                        column: x => x.MovimentacaoProducaoId,
                        principalTable: "MovimentacaoEstoque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A recipe cannot be removed while keeping its production history, because
                    // deleting a Receita cascades into Producao.
                    table.ForeignKey(
                        name: "FK_Producao_Receita_ReceitaId",
                        column: x => x.ReceitaId,
                        principalTable: "Receita",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each ingredient row links a recipe to a component product with a required quantity.
            // TipoIngrediente is stored as a plain integer.
            migrationBuilder.CreateTable(
                name: "ReceitaIngrediente",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ReceitaId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    TipoIngrediente = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ReceitaIngrediente", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ReceitaIngrediente_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a recipe removes all of its ingredient rows through this cascade.
                    table.ForeignKey(
                        name: "FK_ReceitaIngrediente_Receita_ReceitaId",
                        column: x => x.ReceitaId,
                        principalTable: "Receita",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The non-unique indexes back the foreign-key columns, so lookups and cascade deletes
            // by parent do not scan the table.
            migrationBuilder.CreateIndex(
                name: "IX_Producao_LancamentoId",
                table: "Producao",
                column: "LancamentoId");

            // Being unique, this index lets a given stock movement be the ingredient movement of
            // at most one production run.
            migrationBuilder.CreateIndex(
                name: "IX_Producao_MovimentacaoIngredienteId",
                table: "Producao",
                column: "MovimentacaoIngredienteId",
                unique: true);

            // In the same way, each output movement can belong to only one production run. Two
            // runs sharing a movement would be rejected on insert.
            migrationBuilder.CreateIndex(
                name: "IX_Producao_MovimentacaoProducaoId",
                table: "Producao",
                column: "MovimentacaoProducaoId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Producao_ReceitaId",
                table: "Producao",
                column: "ReceitaId");

            migrationBuilder.CreateIndex(
                name: "IX_Receita_ProdutoId",
                table: "Receita",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_ReceitaIngrediente_ProdutoId",
                table: "ReceitaIngrediente",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_ReceitaIngrediente_ReceitaId",
                table: "ReceitaIngrediente",
                column: "ReceitaId");

            // Access functions of the recipe registration and of the production run; each parent
            // goes in before its children.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceita);
            // Each child function follows its parent, and Down removes these same entries in
            // exactly the reverse order.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceitaIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceitaAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceitaEliminar);
            // The production-run functions form a second group. They include include and delete
            // entries but no alter entry, unlike the recipe registration group.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceita);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceitaIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceitaEliminar);

            // The stock-movement groups a production run books its output and its ingredients under.
            migrationBuilder.InsertData("MovimentacaoEstoqueGrupo", new[] { "Id", "NomeGrupo" }, new[] { "uuid", "character varying(150)" }, new object[] { MovimentacaoEstoqueGrupo.Factory.ProducaoId, "PRODUÇÃO" });
            // Explicit store types are passed because InsertData writes raw rows outside the
            // model. The Id values come from the Factory constants, and Down deletes by those same
            // constants, so the two must stay in step.
            migrationBuilder.InsertData("MovimentacaoEstoqueGrupo", new[] { "Id", "NomeGrupo" }, new[] { "uuid", "character varying(150)" }, new object[] { MovimentacaoEstoqueGrupo.Factory.ProducaoIngredienteId, "PRODUÇÃO - INGREDIENTES" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The seeded groups are deleted by the same Factory ids that Up inserted.
            migrationBuilder.DeleteData("MovimentacaoEstoqueGrupo", "Id", "uuid", MovimentacaoEstoqueGrupo.Factory.ProducaoIngredienteId);
            migrationBuilder.DeleteData("MovimentacaoEstoqueGrupo", "Id", "uuid", MovimentacaoEstoqueGrupo.Factory.ProducaoId);
            // Functions are removed children first, so no child entry is left pointing at a parent
            // that is already gone.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceitaEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceitaIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ProducaoReceita);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceitaEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceitaAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceitaIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.CadastrosReceita);

            // Producao is dropped first because it references Receita, and dropping Receita while
            // that foreign key still exists would fail.
            migrationBuilder.DropTable(
                name: "Producao");

            // ReceitaIngrediente also references Receita, so it too must go before the parent
            // table.
            migrationBuilder.DropTable(
                name: "ReceitaIngrediente");

            // Receita is dropped last, once no remaining table refers to it.
            migrationBuilder.DropTable(
                name: "Receita");
        }
    }
}
