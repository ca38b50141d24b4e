#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class ControleCotacao : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops run dependents first; CotacaoFornecedorProduto goes before the tables its rows
            // point at, so no foreign key still references a table being dropped.
            migrationBuilder.DropTable(
                name: "CotacaoFornecedorProduto");

            migrationBuilder.DropTable(
                name: "CotacaoProduto");

            migrationBuilder.DropTable(
                name: "CotacaoFornecedor");

            // Cotacao is dropped last because every other table here depends on it.
            migrationBuilder.DropTable(
                name: "Cotacao");
        }
    }
}
