/*
 * Adds a required decimal PrecoCusto column to VendaItem and fills it with the stock cost of the
 * same product at the company that made the sale; Down removes the column.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20201204191840_PrecoCustoVenda")]
    public partial class PrecoCustoVenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 gives existing rows a value for the non-null column, and items with
            // no matching stock row keep 0 after the update below.
            migrationBuilder.AddColumn<decimal>(
                name: "PrecoCusto",
                table: "VendaItem",
                nullable: false,
                defaultValue: 0.0m);

            // Each item reaches its company through Venda and Lancamento, then takes the cost from
            // the ProdutosEstoques row with the same product and company.
            migrationBuilder.Sql(string.Concat(
                "UPDATE \"VendaItem\" SET \"PrecoCusto\" = \"ProdutosEstoques\".\"PrecoCusto\" ",
                "FROM \"Venda\", \"Lancamento\", \"ProdutosEstoques\" ",
                "Where \"VendaItem\".\"VendaId\" = \"Venda\".\"Id\" And ",
                "\"Venda\".\"LancamentoId\" = \"Lancamento\".\"Id\" And ",
                "\"VendaItem\".\"ProdutoId\" = \"ProdutosEstoques\".\"ProdutoId\" And ",
                "\"Lancamento\".\"EmpresaId\" = \"ProdutosEstoques\".\"EmpresaId\""));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards the copied costs.
            migrationBuilder.DropColumn(
                name: "PrecoCusto",
                table: "VendaItem");
        }
    }
}
