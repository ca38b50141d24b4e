/*
 * An EF Core migration that rounds the stored values in every ProdutoTabelaPreco row with one raw
 * SQL update. Down runs nothing, so a rollback keeps the rounded values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240904122910_AjustesCasasDecimaisTabelaPreco")]
    public partial class AjustesCasasDecimaisTabelaPreco : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The double quotes keep the mixed-case table and column names exact. Lucro is kept to
            // three decimals and PrecoVenda to two, so 12.34567 becomes 12.346 and 9.994 becomes
            // 9.99.
            migrationBuilder
                .Sql("update \"ProdutoTabelaPreco\" SET \"Lucro\" = Round(\"Lucro\", 3), \"PrecoVenda\" = Round(\"PrecoVenda\", 2)");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
