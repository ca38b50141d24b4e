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
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Tables are created parent-first, so LmcLivro comes before Lmc and Lmc before its
            // children, because each foreign key needs its principal table to exist already.
            // Empresa, Produto, Tanque and Bico are not created here and must already exist when
            // this runs.
            migrationBuilder.CreateTable(
                name: "LmcLivro",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmpresaId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<int>(nullable: false),
                    AnoMes = table.Column<int>(nullable: false),
                    SaldoFinal = table.Column<decimal>(nullable: false),
                    VariacaoVolumetrica = table.Column<byte>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LmcLivro", x => x.Id);
                    // Cascade from Empresa reaches down the whole chain: deleting a company
                    // removes its books, their sheets, and every receipt, reading and stock row
                    // under those sheets.
                    table.ForeignKey(
                        name: "FK_LmcLivro_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a product cascades the same way, removing every book kept for that
                    // product across all companies.
                    table.ForeignKey(
                        name: "FK_LmcLivro_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each sheet belongs to exactly one book; LmcLivroId is required, so a sheet cannot
            // exist without a book.
            migrationBuilder.CreateTable(
                name: "Lmc",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LmcLivroId = table.Column<Guid>(nullable: false),
                    Numero = table.Column<int>(nullable: false),
                    PeriodoInicial = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Fechamento = table.Column<decimal>(nullable: false),
                    Estoque = table.Column<decimal>(nullable: false),
                    Variacao = table.Column<decimal>(nullable: false),
                    SaldoInicial = table.Column<decimal>(nullable: false),
                    LmcFinal = table.Column<string>(maxLength: 100, nullable: true),
                    LmcFinalizado = table.Column<bool>(nullable: false),
                    LeituraAjustada = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lmc", x => x.Id);
                    // Deleting a book removes all of its sheets, and through them their receipts,
                    // readings and stock rows.
                    table.ForeignKey(
                        name: "FK_Lmc_LmcLivro_LmcLivroId",
                        column: x => x.LmcLivroId,
                        principalTable: "LmcLivro",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "LmcEntrada",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LmcId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // A receipt row is removed together with the sheet it is linked to.
                    table.ForeignKey(
                        name: "FK_LmcEntrada_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A reading ties one sheet to a tank and a nozzle, and all three links are required.
            migrationBuilder.CreateTable(
                name: "LmcLeitura",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LmcId = table.Column<Guid>(nullable: false),
                    TanqueId = table.Column<Guid>(nullable: false),
                    BicoId = table.Column<Guid>(nullable: false),
                    InicioPeriodo = table.Column<decimal>(nullable: false),
                    FimPeriodo = table.Column<decimal>(nullable: false),
                    QuantidadeLiquida = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LmcLeitura", x => x.Id);
                    // Deleting a nozzle also deletes every reading taken on it, including readings
                    // on sheets already marked as finished.
                    table.ForeignKey(
                        name: "FK_LmcLeitura_Bico_BicoId",
                        column: x => x.BicoId,
                        principalTable: "Bico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A reading is reached by two cascade paths, through its sheet and through its
                    // tank. PostgreSQL accepts both, and whichever parent is deleted first removes
                    // the row.
                    table.ForeignKey(
                        name: "FK_LmcLeitura_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a tank removes its readings here and its stock rows in
                    // LmcTanqueEstoque.
                    table.ForeignKey(
                        name: "FK_LmcLeitura_Tanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "Tanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each stock row links one sheet to one tank. No unique constraint covers the pair, so
            // the schema allows several rows for the same tank on the same sheet.
            migrationBuilder.CreateTable(
                name: "LmcTanqueEstoque",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LmcId = table.Column<Guid>(nullable: false),
                    TanqueId = table.Column<Guid>(nullable: false),
                    AlturaAguaMilimetro = table.Column<decimal>(nullable: false),
                    AlturaAguaCentimetro = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LmcTanqueEstoque", x => x.Id);
                    // A stock row is removed along with its sheet.
                    table.ForeignKey(
                        name: "FK_LmcTanqueEstoque_Lmc_LmcId",
                        column: x => x.LmcId,
                        principalTable: "Lmc",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A stock row is also removed when its tank is deleted, independently of its
                    // sheet.
                    table.ForeignKey(
                        name: "FK_LmcTanqueEstoque_Tanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "Tanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns by itself. The indexes below serve
            // lookups by parent and keep cascade deletes from scanning whole child tables.
            migrationBuilder.CreateIndex(
                name: "IX_Lmc_LmcLivroId",
                table: "Lmc",
                column: "LmcLivroId");

            migrationBuilder.CreateIndex(
                name: "IX_LmcEntrada_LmcId",
                table: "LmcEntrada",
                column: "LmcId");

            // Reading rows are looked up by nozzle, sheet and tank, so each of these columns gets
            // its own index.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLeitura_BicoId",
                table: "LmcLeitura",
                column: "BicoId");

            migrationBuilder.CreateIndex(
                name: "IX_LmcLeitura_LmcId",
                table: "LmcLeitura",
                column: "LmcId");

            migrationBuilder.CreateIndex(
                name: "IX_LmcLeitura_TanqueId",
                table: "LmcLeitura",
                column: "TanqueId");

            // Books are indexed by company and by product separately; no index covers company,
            // product and AnoMes together.
            migrationBuilder.CreateIndex(
                name: "IX_LmcLivro_EmpresaId",
                table: "LmcLivro",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_LmcLivro_ProdutoId",
                table: "LmcLivro",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_LmcTanqueEstoque_LmcId",
                table: "LmcTanqueEstoque",
                column: "LmcId");

            migrationBuilder.CreateIndex(
                name: "IX_LmcTanqueEstoque_TanqueId",
                table: "LmcTanqueEstoque",
                column: "TanqueId");
        }
    }
}
