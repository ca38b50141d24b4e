namespace DRAMEREL.Infrastructure.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using DRAMEREL.Infrastructure.Persistence.Contexts;

    public partial class ContaContabil : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<Guid>(
                name: "ContaContabilId",
                table: "FiscalNatureza",
                nullable: true);

            migrationBuilder.CreateTable(
            name: "ContaContabil",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    DataAlteracao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    NumeroConta = table.Column<string>(type: "character varying(60)", maxLength: 60, nullable: false),
                    NomeConta = table.Column<string>(type: "character varying(60)", maxLength: 60, nullable: false),
                    Natureza = table.Column<int>(type: "integer", nullable: false),
                    Tipo = table.Column<char>(type: "character(1)", maxLength: 1, nullable: false),
                    Nivel = table.Column<int>(type: "integer", nullable: false),
                    ContaReferenciaRFB = table.Column<string>(type: "text", nullable: true),
                    Cnpj = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey(name: "PK_ContaContabil", x => x.Id);
                });

            migrationBuilder.CreateIndex(
            name: "IX_FiscalNatureza_ContaContabilId",
            table: "FiscalNatureza",
            column: "ContaContabilId");

            migrationBuilder.AddForeignKey(
            name: "FK_FiscalNatureza_ContaContabil_ContaContabilId",
            table: "FiscalNatureza",
            column: "ContaContabilId",
            principalTable: "ContaContabil",
            principalColumn: "Id",
            onDelete: ReferentialAction.Restrict);

            // The SPED data beside the accounts: the stock inventory of block H (one per company
            // and date, tied to its posting and employee, with one row per product) and the
            // invoice data of a financial entry (series, key, city and tax totals of the bill).
            migrationBuilder.CreateTable(
                name: "Inventario",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataInventario = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Inventario", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Inventario_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Inventario_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Inventario_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "InventarioProduto",
                columns: table => new
                {
                    InventarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    Total = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoVenda = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalVenda = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InventarioProduto", x => new { x.InventarioId, x.ProdutoId });
                    table.ForeignKey(
                        name: "FK_InventarioProduto_Inventario_InventarioId",
                        column: x => x.InventarioId,
                        principalTable: "Inventario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_InventarioProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FinanceiroSerie",
                columns: table => new
                {
                    FinanceiroId = table.Column<Guid>(type: "uuid", nullable: false),
                    ChaveAcesso = table.Column<string>(type: "text", nullable: true),
                    NumeroNota = table.Column<string>(type: "text", nullable: true),
                    Serie = table.Column<string>(type: "text", nullable: true),
                    Subserie = table.Column<string>(type: "text", nullable: true),
                    TotalIcms = table.Column<decimal>(type: "numeric", nullable: true),
                    TotalPis = table.Column<decimal>(type: "numeric", nullable: true),
                    TotalCofins = table.Column<decimal>(type: "numeric", nullable: true),
                    CidadeId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinanceiroSerie", x => x.FinanceiroId);
                    table.ForeignKey(
                        name: "FK_FinanceiroSerie_Cidade_CidadeId",
                        column: x => x.CidadeId,
                        principalTable: "Cidade",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FinanceiroSerie_Financeiro_FinanceiroId",
                        column: x => x.FinanceiroId,
                        principalTable: "Financeiro",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Inventario_EmpresaId",
                table: "Inventario",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Inventario_FuncionarioId",
                table: "Inventario",
                column: "FuncionarioId");

            migrationBuilder.CreateIndex(
                name: "IX_Inventario_LancamentoId",
                table: "Inventario",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_InventarioProduto_ProdutoId",
                table: "InventarioProduto",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroSerie_CidadeId",
                table: "FinanceiroSerie",
                column: "CidadeId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "InventarioProduto");

            migrationBuilder.DropTable(
                name: "Inventario");

            migrationBuilder.DropTable(
                name: "FinanceiroSerie");

            migrationBuilder.DropForeignKey(
        name: "FK_FiscalNatureza_ContaContabil_ContaContabilId",
        table: "FiscalNatureza");

            migrationBuilder.DropTable(
                name: "ContaContabil");

            migrationBuilder.DropIndex(
            name: "IX_FiscalNatureza_ContaContabilId",
            table: "FiscalNatureza");

            migrationBuilder.DropColumn(
                name: "ContaContabilId",
                table: "FiscalNatureza");
        }

    }
}
