/*
 * Extends a PostgreSQL schema through Entity Framework Core, adding product lots, price tables and
 * a product-to-price-table link that holds profit and sale price. Up creates the tables in
 * dependency order and then indexes the foreign key columns. Down drops the three tables and all
 * their data, removing dependents before the tables they reference. The Produto table is
 * referenced but not created here, so it must already exist when Up runs.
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
    [Migration("20240803133502_ControleLoteProduto")]
    public partial class ControleLoteProduto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Stock lots of a product, each with its number and expiry date.
            migrationBuilder.CreateTable(
                name: "ProdutoLote",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    NumeroLote = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                    DataVencimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Arquivado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoLote", x => x.Id);
                    // With cascade delete, deleting a Produto row also deletes all of its lots.
                    table.ForeignKey(
                        name: "FK_ProdutoLote_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Price tables and each product's price in each table; LetraAtalho and TodosProdutos
            // come with the next migrations.
            migrationBuilder.CreateTable(
                name: "TabelaPreco",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeTabela = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TabelaPreco", x => x.Id);
                });

            // This table must be created after TabelaPreco because its foreign key references it.
            // Swapping the two CreateTable calls would make the constraint fail.
            migrationBuilder.CreateTable(
                name: "ProdutoTabelaPreco",
                columns: table => new
                {
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    TabelaPrecoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Lucro = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoVenda = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets a product appear at most once per price table. For
                    // example, one product listed in two tables gives two rows that differ only in
                    // TabelaPrecoId.
                    table.PrimaryKey("PK_ProdutoTabelaPreco", x => new { x.ProdutoId, x.TabelaPrecoId });
                    // Cascade on both foreign keys means deleting either a product or a price
                    // table removes its price rows.
                    table.ForeignKey(
                        name: "FK_ProdutoTabelaPreco_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProdutoTabelaPreco_TabelaPreco_TabelaPrecoId",
                        column: x => x.TabelaPrecoId,
                        principalTable: "TabelaPreco",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column so lots can be found quickly by product.
            migrationBuilder.CreateIndex(
                name: "IX_ProdutoLote_ProdutoId",
                table: "ProdutoLote",
                column: "ProdutoId");

            // Only TabelaPrecoId needs its own index. ProdutoId is the leading column of the
            // composite primary key, and that key's index already serves lookups by product.
            migrationBuilder.CreateIndex(
                name: "IX_ProdutoTabelaPreco_TabelaPrecoId",
                table: "ProdutoTabelaPreco",
                column: "TabelaPrecoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ProdutoLote");

            // ProdutoTabelaPreco is dropped before TabelaPreco because its foreign key still
            // references that table. Dropping a table also removes its indexes and constraints.
            migrationBuilder.DropTable(
                name: "ProdutoTabelaPreco");

            migrationBuilder.DropTable(
                name: "TabelaPreco");
        }
    }
}
