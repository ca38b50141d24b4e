using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AjustesTabelaPreco : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Non-nullable with a false default, so rows already in TabelaPreco get a value.
            migrationBuilder.AddColumn<bool>(
                name: "TodosProdutos",
                table: "TabelaPreco",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The two tables are inserted before the product rows below, which use their Ids.
            InserirTabelaPreco(TabelaPreco.Factory.Vista, migrationBuilder);
            InserirTabelaPreco(TabelaPreco.Factory.Prazo, migrationBuilder);

            // Lucro is the markup over cost as a percentage: cost 50 and price 75 give (75 - 50) /
            // 50 * 100 = 50. A zero cost yields 0 instead of dividing by zero. Only stock rows of
            // the company with the smallest Id are copied.
            migrationBuilder.Sql($"INSERT INTO \"ProdutoTabelaPreco\" (\"ProdutoId\", \"TabelaPrecoId\", \"Lucro\", \"PrecoVenda\") Select \"ProdutoId\", '{TabelaPreco.Factory.Vista.Id}' AS \"TabelaPrecoId\", CASE WHEN \"PrecoCusto\" = 0 THEN 0 ELSE (\"PrecoVendaVista\" - \"PrecoCusto\") / \"PrecoCusto\" * 100 END AS \"Lucro\", \"PrecoVendaVista\" AS \"PrecoVenda\" FROM \"ProdutosEstoques\" Where \"EmpresaId\" In (Select Min(\"Id\") From \"Empresa\")", false);
            migrationBuilder.Sql($"INSERT INTO \"ProdutoTabelaPreco\" (\"ProdutoId\", \"TabelaPrecoId\", \"Lucro\", \"PrecoVenda\") Select \"ProdutoId\", '{TabelaPreco.Factory.Prazo.Id}' AS \"TabelaPrecoId\", CASE WHEN \"PrecoCusto\" = 0 THEN 0 ELSE (\"PrecoVendaPrazo\" - \"PrecoCusto\") / \"PrecoCusto\" * 100 END AS \"Lucro\", \"PrecoVendaPrazo\" AS \"PrecoVenda\" FROM \"ProdutosEstoques\" Where \"EmpresaId\" In (Select Min(\"Id\") From \"Empresa\")");
        }

        private void InserirTabelaPreco(TabelaPreco tabela, MigrationBuilder migration)
        {
            migration.InsertData(
                "TabelaPreco",
                ["Id", "NomeTabela", "LetraAtalho", "TodosProdutos"],
                ["uuid", "text", "text", "boolean"],
                [tabela.Id, tabela.NomeTabela, tabela.LetraAtalho, tabela.TodosProdutos]);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TodosProdutos",
                table: "TabelaPreco");

            // Deletes every row in both tables, not only the seeded ones, removing product rows
            // before the price tables they reference.
            migrationBuilder.Sql($"DELETE FROM \"ProdutoTabelaPreco\"");
            migrationBuilder.Sql($"DELETE FROM \"TabelaPreco\"");
        }
    }
}
