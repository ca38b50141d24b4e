/*
 * An EF Core migration that rewrites stored discounts and net totals on fiscal product lines from
 * the sale items they came from, with no schema change.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AjusteDescontoNFCeDraleNix : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A line matches a sale item through the fiscal order link, product and quantity; only
            // model '65' documents whose discount is already positive are updated, inside the
            // migration's transaction.
            migrationBuilder.Sql("Update \"FiscalProduto\" SET \"Desconto\" = P.Desconto, \"TotalLiquido\" = P.\"TotalLiquido\" From (Select FP.\"Id\", VI.\"TotalDesconto\" AS Desconto, VI.\"TotalLiquido\" From \"Fiscal\" AS F Inner Join \"FiscalPedido\" AS FV On F.\"Id\" = FV.\"FiscalId\" Inner Join \"VendaItem\" AS VI On FV.\"VendaId\" = VI.\"VendaId\" Inner Join \"FiscalProduto\" AS FP On F.\"Id\" = FP.\"FiscalId\" And VI.\"ProdutoId\" = FP.\"ProdutoId\" And VI.\"Quantidade\" = FP.\"Quantidade\" Where F.\"Modelo\" = \'65\' And FP.\"Desconto\" > 0) AS P Where \"FiscalProduto\".\"Id\" = P.\"Id\"", suppressTransaction: false);
        }
        /// <summary>
        /// Empty, so rolling back keeps the rewritten values.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
