using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200201165222_CodigoAutorizacaoCartaoNull")]
    public partial class CodigoAutorizacaoCartaoNull : Migration
    {
        /// <summary>
        /// The card authorization code becomes optional.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the NOT NULL constraint is dropped. The type and the 15-character limit stay,
            // so no stored code changes.
            migrationBuilder.AlterColumn<string>(
                name: "CodigoAutorizacao",
                table: "FinanceiroValorCartao",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // NOT NULL comes back here, so no row can keep a null code once Down has run.
            migrationBuilder.AlterColumn<string>(
                name: "CodigoAutorizacao",
                table: "FinanceiroValorCartao",
                type: "character varying(15)",
                maxLength: 15,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15,
                oldNullable: true);
        }
    }
}
