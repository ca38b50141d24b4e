using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210208153917_AdicionaTotalFcpStCompra")]
    public partial class AdicionaTotalFcpStCompra : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<decimal>(
                name: "TotalFcpSt",
                table: "CompraProduto",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<int>(
                name: "AtualizarCusto",
                table: "Compra",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<decimal>(
                name: "TotalFcpSt",
                table: "Compra",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.Sql(@"Update ""ProdutosEstoques""
                                    SET ""PrecoCusto"" = CP.PrecoCusto, 
                                        ""Lucro"" = (""PrecoVendaVista"" - CP.PrecoCusto) / CP.PrecoCusto * 100
                                    From (Select C.""EmpresaId"", CP.""ProdutoId"", Sum(CP.""TotalProduto"" + CP.""TotalIcmsSt"" + CP.""TotalFrete"" + CP.""TotalIpi"" - CP.""TotalDesconto"" + CP.""TotalOutros"") / NULLIF(Sum(CP.""Quantidade"" * CP.""FracaoVenda""), 0) AS PrecoCusto
                                          From ""Compra"" AS C Inner Join ""CompraProduto"" AS CP On C.""Id"" = CP.""CompraId""
                                          Group By C.""EmpresaId"", CP.""ProdutoId"") AS CP
                                    Where ""ProdutosEstoques"".""EmpresaId"" = CP.""EmpresaId"" And ""ProdutosEstoques"".""ProdutoId"" = CP.""ProdutoId"" And CP.PrecoCusto <> 0");
        }


        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TotalFcpSt",
                table: "CompraProduto");

            migrationBuilder.DropColumn(
                name: "AtualizarCusto",
                table: "Compra");

            migrationBuilder.DropColumn(
                name: "TotalFcpSt",
                table: "Compra");
        }
    }
}
