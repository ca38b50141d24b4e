/*
 * EF Core migration that adds a required decimal column to CaixaFechamento and creates an Anp
 * table keyed by a code of up to 9 characters. It then ties Produto.CodigoAnp to that table with
 * an index and a foreign key. Down undoes these steps, dropping the foreign key first.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class AdicaoCampoValorDiheiroInformadoFechamentoCaixa_CriacaoTabelaAnp : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing CaixaFechamento rows get 0 here, since the column cannot be null.
            migrationBuilder.AddColumn<decimal>(
                name: "ValorDinheiroInformado",
                table: "CaixaFechamento",
                nullable: false,
                defaultValue: 0.0m);

            migrationBuilder.CreateTable(
                schema: null,
                name: "Anp",
                columns: table => new
                {
                    CodigoAnp = table.Column<string>(maxLength: 9, nullable: false),
                    Nome = table.Column<string>(maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Anp", x => x.CodigoAnp);
                });

            // Clears product codes that have no matching Anp row, which lets the foreign key below
            // be added without failing on those rows; it must run before AddForeignKey.
            migrationBuilder.Sql("Update \"Produto\" SET \"CodigoAnp\" = null Where Not \"CodigoAnp\" In (Select \"CodigoAnp\" From \"Anp\")");

            migrationBuilder.CreateIndex(
                schema: null,
                name: "IX_Produto_CodigoAnp",
                table: "Produto",
                column: "CodigoAnp");

            // Restrict blocks deleting an Anp row while any product still references its code.
            migrationBuilder.AddForeignKey(
                schema: null,
                name: "FK_Produto_Anp_CodigoAnp",
                table: "Produto",
                column: "CodigoAnp",
                principalTable: "Anp",
                principalColumn: "CodigoAnp",
                onUpdate: ReferentialAction.NoAction,
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is dropped before its principal table, which could not be dropped while the
            // key pointed at it.
            migrationBuilder.DropForeignKey("FK_Produto_Anp_CodigoAnp", "Produto");

            migrationBuilder.DropTable(
                name: "Anp");

            migrationBuilder.DropIndex("IX_Produto_CodigoAnp", "Produto");

            migrationBuilder.DropColumn(
                name: "ValorDinheiroInformado",
                table: "CaixaFechamento");
        }
    }
}
