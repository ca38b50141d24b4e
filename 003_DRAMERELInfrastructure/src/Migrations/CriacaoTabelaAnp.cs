using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using static DRAMEREL.Domain.Cadastros.Entities.Anp;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriacaoTabelaAnp : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // AdicaoCampoValorDiheiroInformadoFechamentoCaixa_CriacaoTabelaAnp made an earlier Anp
            // (CodigoAnp, Nome) with this index and key on Produto; they go before the table is made
            // again with the codes and descriptions of the list.
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_Anp_CodigoAnp",
                table: "Produto");

            // The index is dropped here and recreated on the same column once the new table
            // exists.
            migrationBuilder.DropIndex(
                name: "IX_Produto_CodigoAnp",
                table: "Produto");

            migrationBuilder.DropTable(
                name: "Anp");

            migrationBuilder.CreateTable(
                name: "Anp",
                columns: table => new
                {
                    CodigoAnp = table.Column<string>(type: "text", nullable: false),
                    Descricao = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Anp", x => x.CodigoAnp);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Produto_CodigoAnp",
                table: "Produto",
                column: "CodigoAnp");

            // Each list entry becomes one InsertData; the column types are given as text to match
            // the new columns.
            AnpFactory.Todos().ForEach(x => 
                migrationBuilder.InsertData("Anp", 
                    ["CodigoAnp", "Descricao"],
                    ["text", "text"],
                    [x.CodigoAnp, x.Descricao]));
            
            // Any non-null code absent from the seeded list is set to null, so AddForeignKey does
            // not fail on existing rows. Rows already null are left as they are, since NOT NULL IN
            // (...) is not true.
            migrationBuilder.Sql("Update \"Produto\" SET \"CodigoAnp\" = null Where Not \"CodigoAnp\" In (Select \"CodigoAnp\" From \"Anp\")");

            // With NoAction, deleting or changing an Anp code that a product still uses is
            // rejected.
            migrationBuilder.AddForeignKey(
                name: "FK_Produto_Anp_CodigoAnp",
                table: "Produto",
                column: "CodigoAnp",
                principalTable: "Anp",
                principalColumn: "CodigoAnp",
                onDelete: ReferentialAction.NoAction,
                onUpdate: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Produto_Anp_CodigoAnp",
                table: "Produto");

            // The table can only be dropped here because its key on Produto is already gone.
            migrationBuilder.DropTable(
                name: "Anp");

            migrationBuilder.DropIndex(
                name: "IX_Produto_CodigoAnp",
                table: "Produto");

            // Back to the earlier, empty Anp with its index and key.
            migrationBuilder.CreateTable(
                name: "Anp",
                columns: table => new
                {
                    CodigoAnp = table.Column<string>(type: "character varying(9)", maxLength: 9, nullable: false),
                    Nome = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Anp", x => x.CodigoAnp);
                });

            // The recreated table is empty, so this nulls every non-null product code. A product
            // with any code ends up with null after Down.
            migrationBuilder.Sql("Update \"Produto\" SET \"CodigoAnp\" = null Where Not \"CodigoAnp\" In (Select \"CodigoAnp\" From \"Anp\")");

            migrationBuilder.CreateIndex(
                name: "IX_Produto_CodigoAnp",
                table: "Produto",
                column: "CodigoAnp");

            // Down restores Restrict where Up used NoAction.
            migrationBuilder.AddForeignKey(
                name: "FK_Produto_Anp_CodigoAnp",
                table: "Produto",
                column: "CodigoAnp",
                principalTable: "Anp",
                principalColumn: "CodigoAnp",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
