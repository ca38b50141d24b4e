/*
 * Applies an Entity Framework Core migration that builds the schema for book (LmcLivro) and sheet
 * (Lmc) records. It adds three child tables per sheet: purchase links, readings per Bico and
 * Tanque, and opening and closing stock per Tanque. Tables are created parent-first because each
 * foreign key needs its principal table to exist, and Empresa, Produto, Compra, Bico and Tanque
 * must already be in the database. Every foreign key cascades, so deleting a company or product
 * removes its books, their sheets and every row hanging off those sheets. Non-unique indexes on
 * the foreign key columns come last.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191228071244_Criacao_Lmc")]
    public partial class Criacao_Lmc : Migration
    {
        /// <summary>
        /// Runs when the migration is applied and issues each CreateTable before the indexes on
        /// that table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EmpresaId is a C# byte stored as smallint, and its type must match Empresa's Id
            // column for the foreign key to be created.
            migrationBuilder.CreateTable(
                name: "LmcLivro",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Capacidade = table.Column<decimal>(type: "numeric", nullable: false),
                    NumeroLivro = table.Column<int>(type: "integer", nullable: false),
                    Periodicidade = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // No database default is declared for Id, so every insert must supply the Guid
                    // itself.
                    table.PrimaryKey("PK_LmcLivro", x => x.Id);
                    // Deleting an Empresa row deletes its books, and through the cascades below,
                    // their sheets and sheet children too.
                    table.ForeignKey(
                        name: "FK_LmcLivro_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Produto row cascades the same way as deleting a company.
                    table.ForeignKey(
                        name: "FK_LmcLivro_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Only Observacao may be null, and the database rejects values longer than 100
            // characters. DataMovimento keeps no time zone or offset.
            migrationBuilder.CreateTable(
                name: "Lmc",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LmcLivroId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataMovimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Estoque = table.Column<decimal>(type: "numeric", nullable: false),
                    Fechamento = table.Column<bool>(type: "boolean", nullable: false),
                    Folha = table.Column<int>(type: "integer", nullable: false),
                    Inicial = table.Column<bool>(type: "boolean", nullable: false),
                    Observacao = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    PrecoPrazo = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoVista = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalVenda = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // No unique constraint is set on book plus Folha or book plus DataMovimento,
                    // so the schema allows duplicate sheet numbers or dates within one book.
                    table.PrimaryKey("PK_Lmc", x => x.Id);
                    // Deleting a book removes its sheets, which then cascade into LmcEntrada,
                    // LmcLeitura and LmcTanqueEstoque.
                    table.ForeignKey(
                        name: "FK_Lmc_LmcLivro_LmcLivroId",
                        column: x => x.LmcLivroId,
                        principalTable: "LmcLivro",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Pure link table with no surrogate Id: a row exists only to tie one purchase to one
            // sheet.
            migrationBuilder.CreateTable(
                name: "LmcEntrada",
                columns: table => new
                {
                    CompraId = table.Column<Guid>(type: "uuid", nullable: false),
                    LmcId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // One receipt row per purchase and sheet.
                    table.PrimaryKey("PK_LmcEntrada", x => new { x.CompraId, x.LmcId });
                    // Removing a Compra drops its links, but the sheet itself stays.
                    table.ForeignKey(
                        name: "FK_LmcEntrada_Compra_CompraId",
                        column: x => x.CompraId,
                        principalTable: "Compra",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Removing a sheet drops its links, but the purchase stays.
                    table.ForeignKey(
                        name: "FK_LmcEntrada_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each reading references a sheet, a Bico and a Tanque, and the tank is stored
            // directly rather than derived from the Bico row.
            migrationBuilder.CreateTable(
                name: "LmcLeitura",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    LmcId = table.Column<Guid>(type: "uuid", nullable: false),
                    TanqueId = table.Column<Guid>(type: "uuid", nullable: false),
                    Afericao = table.Column<decimal>(type: "numeric", nullable: false),
                    Leitura = table.Column<decimal>(type: "numeric", nullable: false),
                    Litros = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed by a surrogate Id with no unique constraint, so the same sheet and
                    // Bico pair can be recorded more than once.
                    table.PrimaryKey("PK_LmcLeitura", x => x.Id);
                    // Deleting a Bico deletes every reading taken from it, including readings on
                    // sheets from earlier periods.
                    table.ForeignKey(
                        name: "FK_LmcLeitura_Bico_BicoId",
                        column: x => x.BicoId,
                        principalTable: "Bico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A reading disappears when its sheet is deleted.
                    table.ForeignKey(
                        name: "FK_LmcLeitura_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Tanque also removes readings, by a separate cascade path from the
                    // Bico one.
                    table.ForeignKey(
                        name: "FK_LmcLeitura_Tanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "Tanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds one EstoqueInicial and EstoqueFinal pair per sheet and tank, but nothing here
            // enforces one row per pair.
            migrationBuilder.CreateTable(
                name: "LmcTanqueEstoque",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LmcId = table.Column<Guid>(type: "uuid", nullable: false),
                    TanqueId = table.Column<Guid>(type: "uuid", nullable: false),
                    EstoqueFinal = table.Column<decimal>(type: "numeric", nullable: false),
                    EstoqueInicial = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // With a surrogate key and no unique index on LmcId plus TanqueId, code that
                    // reads stock for a sheet and tank must handle zero or several rows.
                    table.PrimaryKey("PK_LmcTanqueEstoque", x => x.Id);
                    // Stock rows go with their sheet when it is deleted.
                    table.ForeignKey(
                        name: "FK_LmcTanqueEstoque_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Tanque removes its stock rows across all sheets.
                    table.ForeignKey(
                        name: "FK_LmcTanqueEstoque_Tanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "Tanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns automatically, so these indexes serve
            // lookups by parent and the cascade deletes from the parent side.
            migrationBuilder.CreateIndex(
                name: "IX_Lmc_LmcLivroId",
                table: "Lmc",
                column: "LmcLivroId");

            // Only LmcId needs an index here, because CompraId leads the composite primary key and
            // that key's index already covers lookups by purchase.
            migrationBuilder.CreateIndex(
                name: "IX_LmcEntrada_LmcId",
                table: "LmcEntrada",
                column: "LmcId");

            // Lets a Bico delete find its readings without scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLeitura_BicoId",
                table: "LmcLeitura",
                column: "BicoId");

            // Supports loading all readings of one sheet.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLeitura_LmcId",
                table: "LmcLeitura",
                column: "LmcId");

            // Supports tank-side lookups and cascades.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLeitura_TanqueId",
                table: "LmcLeitura",
                column: "TanqueId");

            // Books are indexed by company and by product separately; no index covers company,
            // product and book number together.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLivro_EmpresaId",
                table: "LmcLivro",
                column: "EmpresaId");

            // Supports finding the books for a product.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLivro_ProdutoId",
                table: "LmcLivro",
                column: "ProdutoId");

            // Supports loading the stock rows of one sheet.
            migrationBuilder.CreateIndex(
                name: "IX_LmcTanqueEstoque_LmcId",
                table: "LmcTanqueEstoque",
                column: "LmcId");

            // Supports tank-side lookups and cascade deletes.
            migrationBuilder.CreateIndex(
                name: "IX_LmcTanqueEstoque_TanqueId",
                table: "LmcTanqueEstoque",
                column: "TanqueId");
        }
    }
}
