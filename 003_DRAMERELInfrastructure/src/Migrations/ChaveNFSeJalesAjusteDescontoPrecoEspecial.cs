using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20211203125947_ChaveNFSeJalesAjusteDescontoPrecoEspecial")]
    public partial class ChaveNFSeJalesAjusteDescontoPrecoEspecial : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "ChaveNFSe",
                table: "Empresa",
                nullable: true);

            // Recomputes the discount as quantity times the customer's special price minus
            // the item's net total, e.g. 3 × 10.00 − 27.00 = 3.00. Only items still at zero and
            // launched after 2021-12-01 change. Items with no special price for that customer are
            // skipped by the inner join.
            migrationBuilder.Sql(
                @"UPDATE ""VendaItem"" SET ""DescontoPrecoEspecial"" = VI.DescontoPrecoEspecial FROM (Select VI.""Id"", VI.""DescontoPrecoEspecial"", (VI.""Quantidade"" * CPE.""PrecoVenda"") - VI.""TotalLiquido"" AS DescontoPrecoEspecial From ""Venda"" AS V Inner Join ""Lancamento"" AS L On V.""LancamentoId"" = L.""Id"" Inner Join ""VendaItem"" AS VI On V.""Id"" = VI.""VendaId"" Inner Join ""Cliente"" AS C On V.""ClienteId"" = C.""Id"" Inner Join ""ClientePrecoEspecial"" AS CPE On C.""Id"" = CPE.""ClienteId"" And VI.""ProdutoId"" = CPE.""ProdutoId"" Where L.""DataLancamento"" > '2021-12-01' And VI.""DescontoPrecoEspecial"" = 0) AS VI Where ""VendaItem"".""Id"" = VI.""Id""", false);
        }

        /// <summary>
        /// Drops only the column; the recomputed discounts stay in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ChaveNFSe",
                table: "Empresa");
        }
    }
}
