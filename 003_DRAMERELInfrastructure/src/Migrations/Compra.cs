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
        /// Only forward creation is defined. The three tables are created in dependency order, and
        /// the indexes are added after all the tables exist.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This table is created first because the two tables below reference it. Its own links
            // to Empresa, Lancamento and Pessoa need those tables to exist already.
            migrationBuilder.CreateTable(
                name: "Compra",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmpresaId = table.Column<Guid>(nullable: false),
                    Data = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataEmissao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Serie = table.Column<string>(maxLength: 10, nullable: false),
                    NFe = table.Column<string>(maxLength: 3, nullable: false),
                    Chave = table.Column<string>(maxLength: 44, nullable: true),
                    LancamentoId = table.Column<Guid>(nullable: false),
                    VMercadoria = table.Column<decimal>(nullable: false),
                    VFrete = table.Column<decimal>(nullable: false),
                    VSeguro = table.Column<decimal>(nullable: false),
                    VOutras = table.Column<decimal>(nullable: false),
                    VDesconto = table.Column<decimal>(nullable: false),
                    VICMSSubst = table.Column<decimal>(nullable: false),
                    VTotal = table.Column<decimal>(nullable: false),
                    VBC = table.Column<decimal>(nullable: false),
                    LFPConsomePourcentMedio = table.Column<bool>(nullable: false),
                    VICMS = table.Column<decimal>(nullable: false),
                    VBCST = table.Column<decimal>(nullable: false),
                    VST = table.Column<decimal>(nullable: false),
                    ValorISSRetido = table.Column<bool>(nullable: false, defaultValue: true),
                    PessoaId = table.Column<byte>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is a Guid with no database default, so every insert must
                    // supply its own Id.
                    table.PrimaryKey("PK_Compra", x => x.Id);
                    // Every link from Compra cascades. Deleting the company removes its purchases,
                    // then their lines and tank splits.
                    table.ForeignKey(
                        name: "FK_Compra_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting the ledger entry removes the purchase that references it, along
                    // with everything below it.
                    table.ForeignKey(
                        name: "FK_Compra_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting the person removes every purchase linked to them.
                    table.ForeignKey(
                        name: "FK_Compra_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table is created after Compra because its CompraId foreign key needs the Compra
            // table to exist first.
            migrationBuilder.CreateTable(
                name: "CompraProduto",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CompraId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    FiscalNaturezaId = table.Column<Guid>(nullable: false),
                    Quantidade = table.Column<decimal>(nullable: false),
                    QuantidadeEntrada = table.Column<decimal>(nullable: false),
                    VBC = table.Column<decimal>(nullable: false),
                    VCofinsDevido = table.Column<decimal>(nullable: false),
                    VFCPUFDest = table.Column<decimal>(nullable: false),
                    VICMSUFDest = table.Column<decimal>(nullable: false),
                    VICMSUFRemet = table.Column<decimal>(nullable: false),
                    VPisDevido = table.Column<decimal>(nullable: false),
                    VFCP = table.Column<decimal>(nullable: false),
                    VICMS = table.Column<decimal>(nullable: false),
                    BeneficioFiscal = table.Column<string>(nullable: false),
                    VIPI = table.Column<decimal>(nullable: false),
                    VBCST = table.Column<decimal>(nullable: false),
                    VST = table.Column<decimal>(nullable: false),
                    VSTFCP = table.Column<decimal>(nullable: false),
                    VBCSTRet = table.Column<decimal>(nullable: false),
                    VSTRet = table.Column<decimal>(nullable: false),
                    MvaSt = table.Column<decimal>(nullable: false),
                    PMVAST = table.Column<decimal>(nullable: false),
                    CEST = table.Column<string>(maxLength: 2, nullable: false),
                    ReducaoBaseCalculoIcms = table.Column<decimal>(nullable: false),
                    ReducaoBaseCalculoIcmsSt = table.Column<decimal>(nullable: false),
                    Desconto = table.Column<decimal>(nullable: false),
                    ValorDespesasAcessorias = table.Column<decimal>(nullable: false),
                    ValorFrete = table.Column<decimal>(nullable: false),
                    Unidade = table.Column<string>(maxLength: 4, nullable: true),
                    CFOP = table.Column<string>(maxLength: 4, nullable: false),
                    CST = table.Column<string>(maxLength: 3, nullable: false),
                    ValorMercadoria = table.Column<decimal>(nullable: false),
                    ValorTotal = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // The Id is supplied by the caller here too, as no default value is set.
                    table.PrimaryKey("PK_CompraProduto", x => x.Id);
                    // Deleting a purchase deletes all of its product lines.
                    table.ForeignKey(
                        name: "FK_CompraProduto_Compra_CompraId",
                        column: x => x.CompraId,
                        principalTable: "Compra",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // The cascade also runs from the reference side. Deleting a FiscalNatureza
                    // deletes every purchase line that uses it.
                    table.ForeignKey(
                        name: "FK_CompraProduto_FiscalNatureza_FiscalNaturezaId",
                        column: x => x.FiscalNaturezaId,
                        principalTable: "FiscalNatureza",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a product likewise deletes every purchase line for it, and through
                    // the next table, their tank splits.
                    table.ForeignKey(
                        name: "FK_CompraProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table is created last because it points at CompraProduto, which must already
            // exist when its foreign key is added. One row records how much of one purchased line
            // (Medida) went into one tank, so a line can be split over several tanks.
            migrationBuilder.CreateTable(
                name: "CompraProdutoTanque",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CompraProdutoId = table.Column<Guid>(nullable: false),
                    TanqueId = table.Column<Guid>(nullable: false),
                    Medida = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // The Id is supplied by the caller, and nothing stops two rows for the same
                    // line and tank pair.
                    table.PrimaryKey("PK_CompraProdutoTanque", x => x.Id);
                    // Deleting a product line removes its tank splits. Deleting a Compra therefore
                    // clears its lines and then their splits in one chain.
                    table.ForeignKey(
                        name: "FK_CompraProdutoTanque_CompraProduto_CompraProdutoId",
                        column: x => x.CompraProdutoId,
                        principalTable: "CompraProduto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a tank also deletes every split that points at it, while the
                    // product line and purchase it came from stay.
                    table.ForeignKey(
                        name: "FK_CompraProdutoTanque_CombustivelTanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "CombustivelTanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns by itself, so each link column gets
            // its own index here. Without them, joins from a parent and the checks run for
            // cascading deletes would scan the whole child table.
            migrationBuilder.CreateIndex(
                name: "IX_Compra_EmpresaId",
                table: "Compra",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Compra_LancamentoId",
                table: "Compra",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_Compra_PessoaId",
                table: "Compra",
                column: "PessoaId");

            // This index serves loading all lines of one purchase and the cascade from Compra.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProduto_CompraId",
                table: "CompraProduto",
                column: "CompraId");

            migrationBuilder.CreateIndex(
                name: "IX_CompraProduto_FiscalNaturezaId",
                table: "CompraProduto",
                column: "FiscalNaturezaId");

            migrationBuilder.CreateIndex(
                name: "IX_CompraProduto_ProdutoId",
                table: "CompraProduto",
                column: "ProdutoId");

            // This index serves loading the splits of one line and the cascade from CompraProduto.
            migrationBuilder.CreateIndex(
                name: "IX_CompraProdutoTanque_CompraProdutoId",
                table: "CompraProdutoTanque",
                column: "CompraProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_CompraProdutoTanque_TanqueId",
                table: "CompraProdutoTanque",
                column: "TanqueId");
        }
    }
}
