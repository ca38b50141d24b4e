/*
 * Creates the PostgreSQL tables for purchases: a Compra header row, its CompraProduto line rows,
 * and CompraProdutoTanque rows that spread a line's quantity over fuel tanks. EF Core runs Up when
 * this migration's id comes due for DRAMERELContext. Data links flow from Compra down to
 * CompraProduto and then CompraProdutoTanque, and every foreign key cascades, so deleting a parent
 * row removes its whole chain of dependents. The six referenced tables outside this migration
 * (Empresa, Lancamento, Pessoa, FiscalNatureza, Produto, CombustivelTanque) must already exist, or
 * adding the foreign keys fails.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191104194054_Compra")]
    public partial class Compra : Migration
    {
        /// <summary>
        /// The three tables are created in dependency order, and the indexes are added after all the
        /// tables exist. Down is in Compra.Down.cs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ids are uuid columns with no database default, so each insert must supply its own
            // Guid. EmpresaId is a C# byte stored as smallint, because PostgreSQL has no one-byte
            // integer; values 0 to 255 fit. AtualizaEstoque gets true when an insert leaves it
            // out. The numeric columns have no precision or scale, so the database keeps values
            // exactly as sent and does no rounding. The two dates are timestamps without time
            // zone, so any offset or DateTime kind is not stored.
            migrationBuilder.CreateTable(
                name: "Compra",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    AtualizaEstoque = table.Column<bool>(type: "boolean", nullable: false, defaultValue: true),
                    ChaveAcesso = table.Column<string>(type: "character varying(44)", maxLength: 44, nullable: true),
                    DataEntrega = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataNota = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Desconto = table.Column<decimal>(type: "numeric", nullable: false),
                    FreteIncluso = table.Column<bool>(type: "boolean", nullable: false),
                    NumeroNota = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    Serie = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false),
                    TotalCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalCompra = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalFrete = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIpi = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalOutros = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalPago = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalPis = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalProduto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalSt = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the client-supplied uuid, so two inserts with the same Guid fail
                    // on this constraint.
                    table.PrimaryKey("PK_Compra", x => x.Id);
                    // Cascade means deleting an Empresa row deletes its purchases and, through the
                    // later keys, their lines and tank rows.
                    table.ForeignKey(
                        name: "FK_Compra_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Each purchase must point at an existing Lancamento; deleting that Lancamento
                    // deletes the purchase along with its lines and tank rows.
                    table.ForeignKey(
                        name: "FK_Compra_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Pessoa removes every purchase that references it, with the same
                    // cascade down to lines and tank rows.
                    table.ForeignKey(
                        name: "FK_Compra_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One row per purchased product line. The line has to come after Compra, Produto and
            // FiscalNatureza exist, because its three foreign keys need those tables. Every tax
            // base, rate and total is a required numeric with no scale, so zero must be stored
            // explicitly rather than left null. CstIpi is plain text with no length limit, while
            // the other code columns are capped at 2 to 4 characters. Unidade is the only nullable
            // column here.
            migrationBuilder.CreateTable(
                name: "CompraProduto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CompraId = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalNaturezaId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    AliquotaCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIpi = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaPis = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseIpi = table.Column<decimal>(type: "numeric", nullable: false),
                    BasePisCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    Cfop = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CstIcms = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false),
                    CstIpi = table.Column<string>(type: "text", nullable: false),
                    CstPisCofins = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    FracaoVenda = table.Column<decimal>(type: "numeric", nullable: false),
                    MvaSt = table.Column<decimal>(type: "numeric", nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoCustoMedio = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    ReducaoIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    ReducaoIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalFrete = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIpi = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalOutros = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalPis = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalProduto = table.Column<decimal>(type: "numeric", nullable: false),
                    Unidade = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: true)
                },
                constraints: table =>
                {
                    // A primary key on Id alone allows the same product to appear on several lines
                    // of one purchase.
                    table.PrimaryKey("PK_CompraProduto", x => x.Id);
                    // Deleting a Compra deletes all of its lines, and each deleted line then
                    // removes its tank rows through the key on CompraProdutoTanque.
                    table.ForeignKey(
                        name: "FK_CompraProduto_Compra_CompraId",
                        column: x => x.CompraId,
                        principalTable: "Compra",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a FiscalNatureza row deletes every purchase line that uses it, even
                    // when the purchase header stays.
                    table.ForeignKey(
                        name: "FK_CompraProduto_FiscalNatureza_FiscalNaturezaId",
                        column: x => x.FiscalNaturezaId,
                        principalTable: "FiscalNatureza",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Produto deletes its purchase lines and their tank rows, leaving
                    // the Compra headers and their stored totals in place.
                    table.ForeignKey(
                        name: "FK_CompraProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table is created last because it points at CompraProduto, which must already
            // exist when its foreign key is added. One row records how much of one purchased line
            // (Quantidade) went into one tank, so a line can be split over several tanks.
            migrationBuilder.CreateTable(
                name: "CompraProdutoTanque",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CompraProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    TanqueId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique, so nothing prevents two rows with the same
                    // CompraProdutoId and TanqueId.
                    table.PrimaryKey("PK_CompraProdutoTanque", x => x.Id);
                    // Deleting the purchase line removes all of its tank rows.
                    table.ForeignKey(
                        name: "FK_CompraProdutoTanque_CompraProduto_CompraProdutoId",
                        column: x => x.CompraProdutoId,
                        principalTable: "CompraProduto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // TanqueId points at CombustivelTanque, not at a table named Tanque. Deleting
                    // a tank removes its rows here, and that reduces the tank total recorded for
                    // the line without changing the line's own Quantidade.
                    table.ForeignKey(
                        name: "FK_CompraProdutoTanque_CombustivelTanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "CombustivelTanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns on its own, so each key column gets a
            // plain non-unique index. The index speeds up lookups by parent and the row search
            // that each cascading delete runs on the child table.
            migrationBuilder.CreateIndex(
                name: "IX_Compra_EmpresaId",
                table: "Compra",
                column: "EmpresaId");

            // Non-unique, because one Lancamento may be referenced by many purchases as far as the
            // schema is concerned.
            migrationBuilder.CreateIndex(
                name: "IX_Compra_LancamentoId",
                table: "Compra",
                column: "LancamentoId");

            // Supports finding all purchases for a Pessoa and the cascade scan when a Pessoa is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Compra_PessoaId",
                table: "Compra",
                column: "PessoaId");

            // Loading the lines of one purchase, and deleting a purchase, both search
            // CompraProduto by CompraId.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProduto_CompraId",
                table: "CompraProduto",
                column: "CompraId");

            // Without this index, deleting a FiscalNatureza row would scan every purchase line to
            // find the rows to cascade.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProduto_FiscalNaturezaId",
                table: "CompraProduto",
                column: "FiscalNaturezaId");

            // Used when looking up purchase lines by product and when a Produto delete cascades.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProduto_ProdutoId",
                table: "CompraProduto",
                column: "ProdutoId");

            // Lets the tank rows of a line be found and cascaded without scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProdutoTanque_CompraProdutoId",
                table: "CompraProdutoTanque",
                column: "CompraProdutoId");

            // Supports queries per tank and the cascade when a CombustivelTanque row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProdutoTanque_TanqueId",
                table: "CompraProdutoTanque",
                column: "TanqueId");
        }
    }
}
