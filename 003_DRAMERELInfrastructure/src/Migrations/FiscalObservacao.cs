/*
 * Entity Framework Core migration that adds an optional Observacao column of up to 5000 characters
 * to Fiscal and sets TipoCartao to 1 across FinanceiroValorCartao; Down drops only the column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210122224253_FiscalObservacao")]
    public partial class FiscalObservacao : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Fiscal rows get NULL and need no default value.
            migrationBuilder.AddColumn<string>(
                name: "Observacao",
                table: "Fiscal",
                maxLength: 5000,
                nullable: true);

            // With no WHERE clause, every row is overwritten whatever its previous TipoCartao.
            migrationBuilder.Sql(@"UPDATE ""FinanceiroValorCartao"" SET ""TipoCartao"" = 1");

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Observacao",
                table: "Fiscal");
        }
    }
}
