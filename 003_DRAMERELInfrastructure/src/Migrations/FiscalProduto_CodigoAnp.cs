/*
 * Adds a nullable CodigoAnp column of up to 9 characters to FiscalProduto, fills it from the
 * linked Produto, and Down drops it again.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class FiscalProduto_CodigoAnp : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>("CodigoAnp", "FiscalProduto", maxLength: 9, nullable: true);
            // Must run after AddColumn, and rows whose ProdutoId matches no Produto keep CodigoAnp
            // null.
            migrationBuilder.Sql("Update \"FiscalProduto\" SET \"CodigoAnp\" = P.\"CodigoAnp\" From \"Produto\" AS P Where \"FiscalProduto\".\"ProdutoId\" = P.\"Id\"");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Values copied in by Up are lost on rollback.
            migrationBuilder.DropColumn("CodigoAnp", "FiscalProduto");
        }
    }
}
