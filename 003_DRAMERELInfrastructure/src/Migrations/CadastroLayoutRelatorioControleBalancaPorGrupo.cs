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

            // The scale control by group (ProdutoGrupo.ProdutoDeBalanca and ProdutoBalanca) is made
            // by AjusteConfiguracaoBalancaCadastroProduto, which replaces it.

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
                name: "LayoutRelatorio");
        }
    }
}
