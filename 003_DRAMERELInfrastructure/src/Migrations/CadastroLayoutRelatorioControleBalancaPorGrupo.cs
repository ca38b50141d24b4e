using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200402142439_CadastroLayoutRelatorioControleBalancaPorGrupo")]
    public partial class CadastroLayoutRelatorioControleBalancaPorGrupo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Label and report layouts; REPX holds the layout document.
            migrationBuilder.CreateTable(
                name: "LayoutRelatorio",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Tipo = table.Column<int>(type: "integer", nullable: false),
                    Descricao = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    REPX = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LayoutRelatorio", x => x.Id);
                });

            // Scale control by group: a group marks its products as sold by the scale, and each
            // such product gets its scale code here. Both are replaced by the Balanca* columns of
            // Produto in AjusteConfiguracaoBalancaCadastroProduto.
            migrationBuilder.AddColumn<bool>(
                name: "ProdutoDeBalanca",
                table: "ProdutoGrupo",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.CreateTable(
                name: "ProdutoBalanca",
                columns: table => new
                {
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CodigoProduto = table.Column<int>(type: "integer", nullable: false),
                    Integracao = table.Column<int>(type: "integer", nullable: false, defaultValue: 1)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoBalanca", x => x.ProdutoId);
                    table.ForeignKey(
                        name: "FK_ProdutoBalanca_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Access functions of the layout registration, parent first.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorio);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorioIncluir);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorioAlterar);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorioEliminar);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Children before their parent.
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorioEliminar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorioAlterar);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorioIncluir);
            DefinicaoAcessoMigration.EliminarFuncao(ref migrationBuilder, Funcao.Factory.ManutencaoLayoutRelatorio);

            migrationBuilder.DropTable(
                name: "ProdutoBalanca");

            migrationBuilder.DropColumn(
                name: "ProdutoDeBalanca",
                table: "ProdutoGrupo");

            migrationBuilder.DropTable(
                name: "LayoutRelatorio");
        }
    }
}
