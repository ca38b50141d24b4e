using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations;

[DbContext(typeof(DRAMERELContext))]
[Migration("20220214140629_MarketPlace_Orcamento")]
public partial class MarketPlace_Orcamento : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Marketplace accounts. The person, the freight and commission account groups, the
        // average receivable days and the freight-fee switch come with ContaGrupoMarkeplace and
        // DesconsiderarTaxaQuandoInformadoFreteMarketplace.
        migrationBuilder.CreateTable(
            name: "MarketPlace",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                Marketplace = table.Column<int>(type: "integer", nullable: false),
                NomeConta = table.Column<string>(type: "character varying(300)", maxLength: 300, nullable: false),
                IdAplicativo = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true),
                Token = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true),
                TaxaUnitaria = table.Column<decimal>(type: "numeric", nullable: false),
                Comissao = table.Column<decimal>(type: "numeric", nullable: false),
                DataUltimaVenda = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MarketPlace", x => x.Id);
            });

        // Quotes: header tied to its Lancamento, customer and salesperson.
        migrationBuilder.CreateTable(
            name: "Orcamento",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                FuncionarioId = table.Column<Guid>(type: "uuid", nullable: false),
                LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                TotalProduto = table.Column<decimal>(type: "numeric", nullable: false),
                TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                TotalAcrescimo = table.Column<decimal>(type: "numeric", nullable: false),
                TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false),
                Observacao = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Orcamento", x => x.Id);
                table.ForeignKey(
                    name: "FK_Orcamento_Cliente_ClienteId",
                    column: x => x.ClienteId,
                    principalTable: "Cliente",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_Orcamento_Funcionario_FuncionarioId",
                    column: x => x.FuncionarioId,
                    principalTable: "Funcionario",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_Orcamento_Lancamento_LancamentoId",
                    column: x => x.LancamentoId,
                    principalTable: "Lancamento",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // A sale that came from a marketplace, keyed by the sale.
        migrationBuilder.CreateTable(
            name: "VendaMarketPlace",
            columns: table => new
            {
                VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                MarketPlaceId = table.Column<Guid>(type: "uuid", nullable: false),
                Status = table.Column<int>(type: "integer", nullable: false),
                NumeroNota = table.Column<int>(type: "integer", nullable: false),
                TotalTaxa = table.Column<decimal>(type: "numeric", nullable: false),
                TotalComissao = table.Column<decimal>(type: "numeric", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_VendaMarketPlace", x => x.VendaId);
                table.ForeignKey(
                    name: "FK_VendaMarketPlace_MarketPlace_MarketPlaceId",
                    column: x => x.MarketPlaceId,
                    principalTable: "MarketPlace",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_VendaMarketPlace_Venda_VendaId",
                    column: x => x.VendaId,
                    principalTable: "Venda",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Quote items; NumeroOrdem and Observacao come with OrdemItemOcamento and
        // AdicionaOrcamentoItemObservacao.
        migrationBuilder.CreateTable(
            name: "OrcamentoItem",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                OrcamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                Preco = table.Column<decimal>(type: "numeric", nullable: false),
                TotalBruto = table.Column<decimal>(type: "numeric", nullable: false),
                TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                TotalAcrescimo = table.Column<decimal>(type: "numeric", nullable: false),
                TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_OrcamentoItem", x => x.Id);
                table.ForeignKey(
                    name: "FK_OrcamentoItem_Orcamento_OrcamentoId",
                    column: x => x.OrcamentoId,
                    principalTable: "Orcamento",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_OrcamentoItem_Produto_ProdutoId",
                    column: x => x.ProdutoId,
                    principalTable: "Produto",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateIndex(
            name: "IX_Orcamento_ClienteId",
            table: "Orcamento",
            column: "ClienteId");

        migrationBuilder.CreateIndex(
            name: "IX_Orcamento_FuncionarioId",
            table: "Orcamento",
            column: "FuncionarioId");

        migrationBuilder.CreateIndex(
            name: "IX_Orcamento_LancamentoId",
            table: "Orcamento",
            column: "LancamentoId");

        migrationBuilder.CreateIndex(
            name: "IX_OrcamentoItem_OrcamentoId",
            table: "OrcamentoItem",
            column: "OrcamentoId");

        migrationBuilder.CreateIndex(
            name: "IX_OrcamentoItem_ProdutoId",
            table: "OrcamentoItem",
            column: "ProdutoId");

        migrationBuilder.CreateIndex(
            name: "IX_VendaMarketPlace_MarketPlaceId",
            table: "VendaMarketPlace",
            column: "MarketPlaceId");

        // Access functions of the marketplace registration, parent first.
        DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlace);
        DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlaceIncluir);
        DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlaceAlterar);
        DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.CadastrosMarketPlaceEliminar);
    }
}
