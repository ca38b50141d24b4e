/*
 * EF Core migration that rounds four numeric columns of every stock product row to four decimal
 * places, editing stored data in place with no schema change.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220331110058_RoundValoresProdutoEstoque")]
    public partial class RoundValoresProdutoEstoque : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The UPDATE has no WHERE clause, so it rewrites all rows. For example, 12.345678
            // becomes 12.3457.
            migrationBuilder.Sql("UPDATE \"ProdutosEstoques\" SET \"PrecoCompra\" = Round(\"PrecoCompra\", 4), \"PrecoCusto\" = Round(\"PrecoCusto\", 4), \"Lucro\" = Round(\"Lucro\", 4), \"Estoque\" = Round(\"Estoque\", 4)");
        }

        /// <summary>
        /// Left empty, so rolling back keeps the rounded values and the lost precision is not
        /// restored.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
