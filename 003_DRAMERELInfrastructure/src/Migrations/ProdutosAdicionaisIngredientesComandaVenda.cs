/*
 * Changes the database schema for products, order tickets and sales, then registers four access
 * functions. Two nullable text columns are added to existing tables. Five tables are created, each
 * linked to ComandaItem, VendaItem, Produto or Empresa through cascading foreign keys. The foreign
 * key columns of the surrogate-keyed tables are then indexed. Each call only queues an operation
 * on migrationBuilder, and the operations run in the order written, so every table exists before
 * its indexes are created.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ProdutosAdicionaisIngredientesComandaVenda : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. Operations are appended to the builder and executed
        /// in sequence, so a reorder that puts an index before its table would fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column name comes first and the table second. The column is nullable, so
            // existing Estacao rows simply get null and no default value is needed; values are
            // capped at 300 characters.
            migrationBuilder.AddColumn<string>("ImpressoraCozinha", "Estacao", maxLength: 300, nullable: true);

            // This column is also nullable, so existing Comanda rows are left valid; it allows up
            // to 500 characters.
            migrationBuilder.AddColumn<string>("Observacao", "Comanda", maxLength: 500, nullable: true);

            // Each row links one comanda item to one product with a decimal quantity. The key is a
            // separate Guid and no unique index covers ComandaItemId with ProdutoId, so the same
            // product may appear more than once for one item.
            migrationBuilder.CreateTable(
                name: "ComandaItemIngrediente",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ComandaItemId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    Quantidade = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComandaItemIngrediente", x => x.Id);
                    // Deleting a ComandaItem removes its ingredient rows along with it.
                    table.ForeignKey(
                        name: "FK_ComandaItemIngrediente_ComandaItem_ComandaItemId",
                        column: x => x.ComandaItemId,
                        principalTable: "ComandaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Produto also deletes every ingredient row that references it.
                    table.ForeignKey(
                        name: "FK_ComandaItemIngrediente_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The primary key is ComandaItemId itself, so a comanda item can have at most one
            // note, and that note must be non-null and at most 500 characters.
            migrationBuilder.CreateTable(
                name: "ComandaItemObservacao",
                columns: table => new
                {
                    ComandaItemId = table.Column<Guid>(nullable: false),
                    Observacao = table.Column<string>(maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    // Because the key column is also the foreign key, it needs no separate index,
                    // and none is created for it below.
                    table.PrimaryKey("PK_ComandaItemObservacao", x => x.ComandaItemId);
                    table.ForeignKey(
                        name: "FK_ComandaItemObservacao_ComandaItem_ComandaItemId",
                        column: x => x.ComandaItemId,
                        principalTable: "ComandaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row ties a product to an Empresa with a quantity and price. EmpresaId is a
            // byte, so it must match the type of the Empresa key it references. The decimals have
            // no explicit precision, so the provider's default applies.
            migrationBuilder.CreateTable(
                name: "ProdutoAdicional",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    EmpresaId = table.Column<byte>(nullable: false),
                    Quantidade = table.Column<decimal>(nullable: false),
                    Preco = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoAdicional", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProdutoAdicional_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProdutoAdicional_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has the same layout as ComandaItemIngrediente but hangs off VendaItem,
            // and both of its foreign keys cascade on delete.
            migrationBuilder.CreateTable(
                name: "VendaItemIngrediente",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    VendaItemId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    Quantidade = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendaItemIngrediente", x => x.Id);
                    table.ForeignKey(
                        name: "FK_VendaItemIngrediente_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_VendaItemIngrediente_VendaItem_VendaItemId",
                        column: x => x.VendaItemId,
                        principalTable: "VendaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Like ComandaItemObservacao, this table is keyed by the parent id, which allows at
            // most one required note of up to 500 characters per venda item.
            migrationBuilder.CreateTable(
                name: "VendaItemObservacao",
                columns: table => new
                {
                    VendaItemId = table.Column<Guid>(nullable: false),
                    Observacao = table.Column<string>(maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendaItemObservacao", x => x.VendaItemId);
                    table.ForeignKey(
                        name: "FK_VendaItemObservacao_VendaItem_VendaItemId",
                        column: x => x.VendaItemId,
                        principalTable: "VendaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes are created for each foreign key column of the three Guid-keyed tables,
            // which supports joins and the lookups that cascading deletes perform.
            migrationBuilder.CreateIndex(
                name: "IX_ComandaItemIngrediente_ComandaItemId",
                table: "ComandaItemIngrediente",
                column: "ComandaItemId");

            migrationBuilder.CreateIndex(
                name: "IX_ComandaItemIngrediente_ProdutoId",
                table: "ComandaItemIngrediente",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoAdicional_EmpresaId",
                table: "ProdutoAdicional",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutoAdicional_ProdutoId",
                table: "ProdutoAdicional",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_VendaItemIngrediente_ProdutoId",
                table: "VendaItemIngrediente",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_VendaItemIngrediente_VendaItemId",
                table: "VendaItemIngrediente",
                column: "VendaItemId");

            // These calls are queued after all schema operations. Each passes the builder by
            // reference together with one Funcao from Funcao.Factory: the base entry, then
            // Incluir, Alterar and Eliminar.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoAdicional);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoAdicionalIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoAdicionalAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosProdutoAdicionalEliminar);
        }
    }
}
