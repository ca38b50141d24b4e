using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class AjustePrecoCompraCadastroProduto : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The latest DataNota is taken per product across all companies, then matched back to
            // invoice lines by date and product. Example: Preco 12.00 with FracaoVenda 6 gives
            // PrecoCompra 2.00. Lines with a zero FracaoVenda are left out, so they cannot fail the
            // statement. Stock rows with no matching invoice keep their current price.
            migrationBuilder.Sql("with ucp as (Select Distinct C.\"EmpresaId\", CP.\"ProdutoId\", CP.\"Preco\" / CP.\"FracaoVenda\" AS \"PrecoCompra\" From (Select Max(C.\"DataNota\") AS \"DataNota\", CP.\"ProdutoId\" From \"Compra\" AS C Inner Join \"CompraProduto\" AS CP On C.\"Id\" = CP.\"CompraId\" Group By CP.\"ProdutoId\") AS UC Inner Join \"Compra\" AS C On UC.\"DataNota\" = C.\"DataNota\" Inner Join \"CompraProduto\" AS CP On C.\"Id\" = CP.\"CompraId\" And UC.\"ProdutoId\" = CP.\"ProdutoId\" And CP.\"FracaoVenda\" <> 0) Update \"ProdutosEstoques\" SET \"PrecoCompra\" = UCP.\"PrecoCompra\" From ucp Where \"ProdutosEstoques\".\"EmpresaId\" = ucp.\"EmpresaId\" And \"ProdutosEstoques\".\"ProdutoId\" = ucp.\"ProdutoId\"");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
