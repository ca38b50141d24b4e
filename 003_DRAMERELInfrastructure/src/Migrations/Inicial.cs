using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Inicial : Migration
    {
        /// <summary>
        /// Reverts the initial schema by dropping every table. Order matters: a table is dropped
        /// only after the tables that reference it, so PostgreSQL never rejects a drop because a
        /// foreign key still points at it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Leaf tables with no dependents go first; their drop order among themselves is free.
            migrationBuilder.DropTable(name: "AdquirenteBandeiraPlano");
            migrationBuilder.DropTable(name: "CombustivelAbastecimentoAfericao");
            migrationBuilder.DropTable(name: "Estacao");
            migrationBuilder.DropTable(name: "FinanceiroValorAlteracao");
            migrationBuilder.DropTable(name: "FinanceiroValorCartao");
            migrationBuilder.DropTable(name: "FinanceiroValorCheque");
            migrationBuilder.DropTable(name: "ProdutosEstoques");
            migrationBuilder.DropTable(name: "VendaItemAbastecimento");
            // Parents of the tables dropped above; moving any of these earlier would fail while a
            // child still references it.
            migrationBuilder.DropTable(name: "AdquirenteBandeira");
            migrationBuilder.DropTable(name: "AdquirenteMeio");
            migrationBuilder.DropTable(name: "FinanceiroValor");
            migrationBuilder.DropTable(name: "CombustivelAbastecimento");
            migrationBuilder.DropTable(name: "VendaItem");
            migrationBuilder.DropTable(name: "CartaoBandeira");
            migrationBuilder.DropTable(name: "Adquirente");
            migrationBuilder.DropTable(name: "ContaGrupo");
            migrationBuilder.DropTable(name: "CombustivelBombaBico");
            migrationBuilder.DropTable(name: "Venda");
            migrationBuilder.DropTable(name: "CombustivelBomba");
            migrationBuilder.DropTable(name: "CombustivelTanque");
            migrationBuilder.DropTable(name: "Cliente");
            migrationBuilder.DropTable(name: "Financeiro");
            migrationBuilder.DropTable(name: "Produto");
            migrationBuilder.DropTable(name: "Lancamento");
            migrationBuilder.DropTable(name: "Fornecedor");
            migrationBuilder.DropTable(name: "ProdutoGrupo");
            migrationBuilder.DropTable(name: "ProdutoMarca");
            migrationBuilder.DropTable(name: "Unidade");
            migrationBuilder.DropTable(name: "Empresa");
            migrationBuilder.DropTable(name: "Usuario");
            migrationBuilder.DropTable(name: "Funcionario");
            migrationBuilder.DropTable(name: "Pessoa");
            // Cidade is the root of the reference chain through Pessoa, so it must be dropped
            // last.
            migrationBuilder.DropTable(name: "Cidade");
        }
    }
}
