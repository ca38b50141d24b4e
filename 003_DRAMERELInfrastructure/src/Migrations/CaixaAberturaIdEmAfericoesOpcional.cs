/*
 * Adds an optional link from each Afericao row to a CaixaAbertura row and fills it for existing
 * data. Up creates the column, its index and its foreign key, then backfills it with SQL, and Down
 * removes them in reverse order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20210217153919_CaixaAberturaIdEmAfericoesOpcional")]
    public partial class CaixaAberturaIdEmAfericoesOpcional : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows stay valid before the backfill and for rows it never
            // reaches.
            migrationBuilder.AddColumn<Guid>(
                name: "CaixaAberturaId",
                table: "Afericao",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Afericao_CaixaAberturaId",
                table: "Afericao",
                column: "CaixaAberturaId");

            // Restrict blocks deleting a CaixaAbertura that Afericao rows still reference.
            migrationBuilder.AddForeignKey(
                name: "FK_Afericao_CaixaAbertura_CaixaAberturaId",
                table: "Afericao",
                column: "CaixaAberturaId",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Joins each row to its FilaAbastecimento and picks the newest opening if
            // DataAbastecimento is later than it, else the oldest; with openings on days 1 and 5,
            // day 6 gives day 5 and day 3 gives day 1.
            migrationBuilder.Sql(
                "UPDATE \"Afericao\" SET \"CaixaAberturaId\" = " +
                    "CASE WHEN F.\"DataAbastecimento\" > U.\"DataAbertura\" THEN " +
                        "U.\"Id\" ELSE P.\"Id\" END " +
                "FROM \"FilaAbastecimento\" As F, " +
                    "(Select \"Id\" From \"CaixaAbertura\" Order By \"DataAbertura\" Asc LIMIT 1) AS P, " +
                    "(Select \"Id\", \"DataAbertura\" From \"CaixaAbertura\" Order By \"DataAbertura\" Desc LIMIT 1) AS U " +
                "Where \"Afericao\".\"FilaAbastecimentoId\" = F.\"Id\"");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key depends on the column, so it is dropped first.
            migrationBuilder.DropForeignKey("FK_Afericao_CaixaAbertura_CaixaAberturaId", "Afericao");

            migrationBuilder.DropIndex("IX_Afericao_CaixaAberturaId", "Afericao");

            migrationBuilder.DropColumn("CaixaAberturaId", "Afericao");
        }
    }
}
