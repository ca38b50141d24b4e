using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200128123143_AlteraTamanhoCst_Csosn_Adiciona_Origem")]
    public partial class AlteraTamanhoCst_Csosn_Adiciona_Origem : Migration
    {
        /// <summary>
        /// The returned tax data of a product takes a CST of up to 3 characters and a CSOSN of up to 4;
        /// the ST base calculation mode becomes optional.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the NOT NULL constraint is dropped; the smallint type stays, so existing rows
            // are untouched.
            migrationBuilder.AlterColumn<byte>(
                name: "ModBcSt",
                table: "ImendesEnvioProdutoRetorno",
                type: "smallint",
                nullable: true,
                oldClrType: typeof(byte),
                oldType: "smallint");

            // Widening from varchar(2) to varchar(3) keeps every stored value, and the same holds
            // for Csosn below.
            migrationBuilder.AlterColumn<string>(
                name: "Cst",
                table: "ImendesEnvioProdutoRetorno",
                type: "character varying(3)",
                maxLength: 3,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(2)",
                oldMaxLength: 2,
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "Csosn",
                table: "ImendesEnvioProdutoRetorno",
                type: "character varying(4)",
                maxLength: 4,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(3)",
                oldMaxLength: 3,
                oldNullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<byte>(
                name: "ModBcSt",
                table: "ImendesEnvioProdutoRetorno",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0,
                oldClrType: typeof(byte),
                oldType: "smallint",
                oldNullable: true);

            // Narrowing back fails if any row holds a CST of 3 characters. Those rows must be cut
            // or cleared before Down runs.
            migrationBuilder.AlterColumn<string>(
                name: "Cst",
                table: "ImendesEnvioProdutoRetorno",
                type: "character varying(2)",
                maxLength: 2,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(3)",
                oldMaxLength: 3,
                oldNullable: true);

            // Likewise fails while any Csosn of 4 characters is stored.
            migrationBuilder.AlterColumn<string>(
                name: "Csosn",
                table: "ImendesEnvioProdutoRetorno",
                type: "character varying(3)",
                maxLength: 3,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(4)",
                oldMaxLength: 4,
                oldNullable: true);
        }
    }
}
